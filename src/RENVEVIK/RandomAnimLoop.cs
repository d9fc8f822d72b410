/*
 * Cycles an Animator through a configured list of idle entries, holding each for a random whole
 * number of clip lengths, and lets Lua interrupt the cycle with one-off actions. lazyInit finds
 * the child Animator and checks the list, and Start and OnEnable then launch loopCoutine unless
 * isPlaying shows a loop is already running. Each pass of loopCoutine plays the entry at
 * currentIndex, advances the index with wrap-around, waits, and starts a fresh copy of itself,
 * always keeping the live one in currentCoroutine so every entry point can stop it first. PlayOnce
 * and PlayStepByStep replace the loop with explicit states, and only PlayOnce resumes the loop
 * afterwards. The Lua function given to Resume is called with each state name played, until Stop
 * clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[Serializable]
	public class AnimatInfo{
		/// <summary>
		/// Cast to int and used as an index into LoopActionList, so only the values 0 and 1 map to
		/// a state.
		/// </summary>
		public ActionName action;
		/// <summary>
		/// Both bounds are inclusive: each entry is held for a random count in this range of clip
		/// lengths, and never fewer than one.
		/// </summary>
		public int minLoop;
		public int maxLoop;
	}

	[CustomLuaClass]
	public class RandomAnimLoop : MonoBehaviour
	{
		private readonly string[] LoopActionList = new string[] {"idle01","idle02"};

		public List<AnimatInfo> animationList = new List<AnimatInfo>(2);
		
		/// <summary>
		/// Each loop pass replaces this with the coroutine it starts, so StopCoroutine here always
		/// halts whatever is currently scheduled.
		/// </summary>
		private Coroutine currentCoroutine;
		private Animator animator;
		private int currentIndex;
		
		/// <summary>
		/// Stays false when the Animator or the list is missing, so every later lazyInit call
		/// retries the lookup.
		/// </summary>
		private bool isInit;
		private bool isPlaying;  // 当前是否正在播放

		private LuaFunction funcPlay;
			
		private void lazyInit() {
			if (isInit)
				return;

			animator = transform.GetComponentInChildren<Animator>();
			if (animator == null){
				Debug.LogError(string.Format("{0} Has Not Animator",transform.gameObject.name));
				return;
			}
			
			if (animationList.Count == 0){
				Debug.LogError(string.Format("{0} Animation List is NULL",transform.gameObject.name));
				return;
			}

			currentIndex = 0;
			isInit = true;
		}
	
		void Start () {
			lazyInit();
			// On first activation OnEnable runs before Start, and this flag keeps the second call
			// from starting a duplicate loop.
			if (!isPlaying) {
				isPlaying = true;
				currentCoroutine = StartCoroutine (loopCoutine());
			}
		}
		
		void OnEnable () {
			lazyInit();
			if (!isPlaying) {
				isPlaying = true;
				currentCoroutine = StartCoroutine (loopCoutine());
			}
		}

		void OnDisable(){
			// UI面板上的人物用到:每次调回面板展示 需重新播放
			if (currentCoroutine != null) {
				StopCoroutine (currentCoroutine);
				currentCoroutine = null;
			}
			// Cleared so that the next OnEnable starts the loop again.
			isPlaying = false;
		}

		private void playCallback(string strAction){
			if (funcPlay != null)
				funcPlay.call (strAction);
		}

		private float getCurrentAnimationCompleteTime(){
			// Evaluating with zero time applies the pending CrossFade, so the next-state info
			// describes the clip just requested.
			animator.Update (0);
			return animator.GetNextAnimatorStateInfo (0).length;
		}

		private void animatorCrossFade(string strAction){
			animator.CrossFade (strAction, 0.1f, 0);
			// The extra layer is faded too, but only when it defines a state with the same name.
			if (animator.layerCount > 1 && animator.HasState (1, Animator.StringToHash (strAction)))
				animator.CrossFade (strAction, 0.1f, 1);
		}

		private	IEnumerator loopCoutine(){
			// Without an Animator or an entry there is nothing to loop; lazyInit has logged why.
			if (!isInit)
				yield break;
			// With three entries and currentIndex 2, entry 2 plays and the index wraps to 0 for
			// the next pass.
			AnimatInfo actionInfo = animationList [currentIndex];
			if (currentIndex >= animationList.Count - 1)
				currentIndex = 0;
			else
				currentIndex++;

			string currentAction = LoopActionList [(int)actionInfo.action];
			animatorCrossFade (currentAction);
			playCallback(currentAction);

			// With a single entry it is cross-faded once and the coroutine ends without scheduling
			// another pass.
			if (animationList.Count > 1) {
				var delayTime = getCurrentAnimationCompleteTime ();
				// The integer Random.Range excludes its upper bound, hence the +1: min 2 and max 3
				// yield 2 or 3, and min 0 and max 0 yield 0, which is raised to 1.
				var maxLoop = Mathf.Max (1, UnityEngine.Random.Range (actionInfo.minLoop, actionInfo.maxLoop + 1));
				delayTime *= maxLoop;

				yield return new WaitForSeconds (delayTime);
				currentCoroutine = StartCoroutine (loopCoutine ());
			}
		}
			
		private IEnumerator delayResume(float delayTime){
			yield return new WaitForSeconds(delayTime);
			currentCoroutine = StartCoroutine (loopCoutine());
		}

		/// <summary>
		/// Returns the clip length, or 0 when layer 0 has no such state; after that delay the idle
		/// loop resumes from currentIndex.
		/// </summary>
		public float PlayOnce(string strAction){
			lazyInit ();
			if (animator != null && animator.HasState (0, Animator.StringToHash (strAction))) {
				if (currentCoroutine != null) {
					StopCoroutine (currentCoroutine);
					currentCoroutine = null;
				}
				isPlaying = true;
				animatorCrossFade (strAction);
				playCallback (strAction);

				var perioid = getCurrentAnimationCompleteTime ();
				currentCoroutine = StartCoroutine (delayResume (perioid));

				return perioid;
			}
			return 0;
		}

		private IEnumerator nextStepCoutine(float delayTime,string strTwo){
			yield return new WaitForSeconds(delayTime);

			animatorCrossFade (strTwo);
			playCallback (strTwo);
		}

		/// <summary>
		/// Plays strOne, then strTwo after strOne's length if layer 0 has it, and returns that
		/// length; the idle loop is not restarted here.
		/// </summary>
		public float PlayStepByStep(string strOne, string strTwo){
			lazyInit ();

			if(animator != null){
				if(!animator.HasState (0, Animator.StringToHash (strOne)))
				{
					Debug.LogError(string.Format("{0} Has Not Action：{1}", transform.gameObject.name, strOne));
					return 0;
				}

				if (currentCoroutine != null) {
					StopCoroutine (currentCoroutine);
					currentCoroutine = null;
				}
				isPlaying = true;

				animatorCrossFade (strOne);
				playCallback (strOne);

				var perioid = getCurrentAnimationCompleteTime ();
				if (animator.HasState (0, Animator.StringToHash (strTwo)))
					currentCoroutine = StartCoroutine (nextStepCoutine (perioid, strTwo));
				return perioid;
			}
			return 0;
		}

		public bool HasAction(string strAction){
			lazyInit ();

			if(animator != null){
				return animator.HasState (0, Animator.StringToHash (strAction));
			}
			return false;
		}

		/// <summary>
		/// The loop is started only while the object is active in the hierarchy.
		/// </summary>
		public void Resume(LuaFunction func){
			lazyInit ();
			funcPlay = func;

			if (currentCoroutine != null) {
				StopCoroutine (currentCoroutine);
			}
			if (gameObject.activeInHierarchy) {
				isPlaying = true;
				currentCoroutine = StartCoroutine (loopCoutine());
			}
		}
			
		/// <summary>
		/// Also drops the Lua callback, so states played later are not reported.
		/// </summary>
		public void Stop(){
			lazyInit ();
			if (currentCoroutine != null) {
				StopCoroutine (currentCoroutine);
				currentCoroutine = null;
			}

			isPlaying = false;
			funcPlay = null;
		}
	}
}
