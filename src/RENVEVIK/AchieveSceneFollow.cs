/*
 * Positions a camera on a slope behind a target, pitched down by horizontalAngle and turned by
 * rotationAngle. In PLAYER mode, LateUpdate eases the camera's distance toward distance each
 * frame, then looks at a point heightOffset above the target. In MOVE mode, set by SmoothMove, it
 * interpolates linearly between two fixed points over a given time. SetTarget switches back to
 * PLAYER mode, and SetSceneType changes how the camera behaves once the target passes a z
 * threshold.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	[ExecuteInEditMode]
	public class AchieveSceneFollow : MonoBehaviour
	{
		public Transform target;
		public float rotationAngle;

		
		//相机跟随模式
		enum FollowMode { PLAYER = 0, MOVE = 1 }
		FollowMode followMode = FollowMode.PLAYER;
		/// <summary>
		/// Assigned in Start, so when several instances start, the last one to start is the one
		/// stored here.
		/// </summary>
		public static AchieveSceneFollow instance;
		//平滑移动用到
		float moveTime = 0;	//移动时间
		float elapseTime = 0;	//经过时间

		public float distance = 34f;
		public float horizontalAngle = 10.86f;
        public float heightOffset = 3.56f;
		//跟随过程中的距离阻尼，也即越跟越近过程中的速率，值越大那么前后移动变化也快
		public float distanceDamping = 3f;

		/// <summary>
		/// Remembered from the last normal PLAYER frame, so the z &gt; 56 branch keeps looking at
		/// that height rather than recomputing it.
		/// </summary>
		float posLookAtY = 0;
		Vector3 moveBeginPos = Vector3.zero;	//起始位置
		Vector3 moveEndPos	= Vector3.zero;		//目标位置

		/// <summary>
		/// Read only in UpdatePosition; the special tracking applies only while this is 2.
		/// </summary>
		int sceneType = 2;//2是胜利场景 1是电影场景
		
		void Start()
		{
			instance = this;
		}
		
		//设置跟随目标
		public void SetTarget(Transform obj)
		{
			target = obj;
			followMode = FollowMode.PLAYER;
			
			float sinAngle = Mathf.Sin(Mathf.Deg2Rad * horizontalAngle);
			// Only the height matters here, since PLAYER mode recomputes x and z from the target.
			// Placing the camera at target.y + sin(angle)*distance makes the distance recovered in
			// UpdatePosition equal distance, so the immediate LateUpdate call snaps into place
			// without easing. For example, with the defaults 34 and 10.86°, the camera sits about
			// 0.188*34 ≈ 6.41 above the target.
			transform.position = new Vector3(0,target.position.y+sinAngle * distance,0);
			LateUpdate();
		}

		public void SetSceneType(int type){
			sceneType = type;
		}
		
		public void ForceRefreshPosition()
		{
			if (!target)	return;
			Vector3 target_pos = target.position;
			float newHeight = target_pos.y + Mathf.Sin(Mathf.Deg2Rad * horizontalAngle) * distance;
			//计算出相机的朝向
			Quaternion cameraQua = Quaternion.Euler(horizontalAngle, rotationAngle, 0);
			
			Vector3 newPos = target_pos;
			// The pitched forward vector has y equal to -sin(horizontalAngle), so subtracting it
			// already lifts the camera by sin*distance; the next line writes the same height
			// explicitly.
			newPos -= cameraQua * Vector3.forward * distance;
			newPos = new Vector3(newPos.x, newHeight, newPos.z);
			
			//设置相机的位置
			transform.position = newPos;
		}
		
		public void SmoothMove(Vector3 pos,float time, float dist)
		{
			// Clearing the target means PLAYER mode has nothing to follow until SetTarget is
			// called again.
			target = null;
			moveTime = time;
			elapseTime = 0;
			
			followMode = FollowMode.MOVE;
			
			float newHeight = pos.y + Mathf.Sin(Mathf.Deg2Rad * horizontalAngle) * dist;
			//计算出相机的朝向
			Quaternion cameraQua = Quaternion.Euler(horizontalAngle, rotationAngle, 0);
			
			Vector3 newPos = pos;
			newPos -= cameraQua * Vector3.forward * dist;
			
			newPos = new Vector3(newPos.x, newHeight, newPos.z);
			moveEndPos = newPos;
			// The start point is wherever the camera is at call time, and dist replaces distance
			// for this move only.
			moveBeginPos = transform.position;
		}
		
		public void UpdatePosition()
		{
			if(followMode == FollowMode.MOVE)
			{
				elapseTime += Time.deltaTime;
				// Vector3.Lerp clamps t to [0,1], so once elapseTime reaches moveTime the camera
				// stays at moveEndPos.
				transform.position = Vector3.Lerp(moveBeginPos,moveEndPos,elapseTime/moveTime);
			}
			else if(followMode == FollowMode.PLAYER)
			{
				if (!target)	return;
				
				float sinAngle = Mathf.Sin(Mathf.Deg2Rad * horizontalAngle);
				float height = transform.position.y;
			
				// Recovers the current slope distance from the camera's height alone, assuming it
				// sits on the slope defined by horizontalAngle.
				float orgDistance = (height-target.position.y)/sinAngle;
				
				//计算出焦点到相机的距离，通过插值平滑过渡
				float dis = Mathf.Lerp(orgDistance, distance, distanceDamping * Time.deltaTime);
				
				
				//计算出相机的高度
				float newHeight = target.position.y + sinAngle * dis;
				//计算出相机的朝向
				Quaternion cameraQua = Quaternion.Euler(horizontalAngle, rotationAngle, 0);
				
				// Past z 56 in scene type 2, the camera keeps its own height and z and only slides
				// along x to match the target. It then looks at the target using the posLookAtY
				// stored from the last normal frame.
				if(sceneType==2 && target.position.z>56f){ 
					transform.position = new Vector3(target.position.x,transform.position.y,transform.position.z);
					Vector3 lookAt = new Vector3(target.position.x,posLookAtY,target.position.z);
					transform.LookAt(lookAt);
				}else{
					// Each frame the camera moves to the target, steps back along the pitched view
					// direction by the eased distance, then takes the slope height. For example,
					// with damping 3, deltaTime 0.02, orgDistance 40 and distance 34, dis becomes
					// 40 - 6*0.06 = 39.64.
					transform.position = target.position;
					transform.position -= cameraQua * Vector3.forward * dis;
					transform.position = new Vector3(transform.position.x, newHeight, transform.position.z);
					
					posLookAtY = target.position.y+heightOffset;
					Vector3 lookAt = new Vector3(target.position.x,posLookAtY,target.position.z);
					transform.LookAt(lookAt);
				}
			}
		}
		
		void LateUpdate()
		{
			UpdatePosition();
		}
			
	}
}
