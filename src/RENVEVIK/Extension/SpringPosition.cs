using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Eases the local position toward target, covering strength * deltaTime of the gap each
	/// frame. Within 0.1 of it, it snaps there, stops and calls onFinished.
	/// </summary>
	public class SpringPosition : MonoBehaviour
	{
		public delegate void OnFinished();

		public Vector3 target = Vector3.zero;
		public float strength = 10f;
		public OnFinished onFinished;

		void Update()
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
			if ((target - transform.localPosition).sqrMagnitude < 0.01f)
			{
				transform.localPosition = target;
				enabled = false;
				if (onFinished != null)
				{
					onFinished();
				}
			}
		}

		public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
		{
			SpringPosition sp = go.GetComponent<SpringPosition>();
			if (sp == null)
			{
				sp = go.AddComponent<SpringPosition>();
			}
			sp.target = pos;
			sp.strength = strength;
			sp.enabled = true;
			return sp;
		}
	}
}
