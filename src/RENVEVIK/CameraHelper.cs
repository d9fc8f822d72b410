/*
 * Draws a camera's view frustum with Debug.DrawLine. The Camera overload gets the six planes from
 * GeometryUtility. The plane overload intersects the side planes with the near and far planes to
 * find eight corners, then draws the near and far rectangles and the four edges joining them.
 */
using UnityEngine;

namespace RENVEVIK {
	public static class CameraHelper {

		/// <summary>
		/// 画出相机视锥体
		/// </summary>
		/// <param name="frustum_planes"></param>
		/// <param name="color"></param>
		public static void DrawFrustum(Plane[] frustum_planes, Color color)
		{
			Vector3[] front_vertex = new Vector3[4];
			Vector3[] back_vertex = new Vector3[4];
			
			// Unity orders the planes left, right, bottom, top, near, far. Swapping 1 and 2 on a
			// copy gives left, bottom, right, top, so each pair i and (i+1)%4 are neighbours
			// meeting at an edge, and the caller's array is left unchanged.
			Plane[] fp = frustum_planes.Clone() as Plane[];
			Plane temp_plane = fp[1];
			fp[1] = fp[2];
			fp[2] = temp_plane;
			
			for (int i = 0; i < 4; i++)
			{
				front_vertex[i] = Plane3Intersect(fp[4], fp[i], fp[(i + 1) % 4]);
				back_vertex[i] = Plane3Intersect(fp[5], fp[i], fp[(i + 1) % 4]);
			}
			
			for (int i = 0; i < 4; i++)
			{
				Debug.DrawLine(front_vertex[i], front_vertex[(i + 1) % 4], color, Time.deltaTime, true);
				Debug.DrawLine(back_vertex[i], back_vertex[(i + 1) % 4],  color, Time.deltaTime, true);
				Debug.DrawLine(front_vertex[i], back_vertex[i], color, Time.deltaTime, true);
			}
		}
		
		
		/// <summary>
		/// 画出相机视锥体
		/// </summary>
		/// <param name="cam"></param>
		/// <param name="color"></param>
		public static void DrawFrustum(Camera cam, Color color)
		{
			
			if( cam == null )
			{
				return;
			}
			
			// 6个面
			Plane[] frustum_planes = GeometryUtility.CalculateFrustumPlanes(cam);
			
			// 绘制
			DrawFrustum(frustum_planes, color);
		}
		
		// 用于绘制视锥体，求三个平面的交点，最多求得1个点
		// 如果是平行平面，则会求解失败，最好保证求解的只有一个交点
		public static Vector3 Plane3Intersect(Plane p1, Plane p2, Plane p3)
		{
			// Solves dot(n, x) + d = 0 for all three planes with the triple-product formula;
			// parallel planes make the divisor zero.
			return ( -p1.distance * Vector3.Cross(p2.normal, p3.normal) +
			        -p2.distance * Vector3.Cross(p3.normal, p1.normal) +
			        -p3.distance * Vector3.Cross(p1.normal, p2.normal) ) /
				( Vector3.Dot(p1.normal, Vector3.Cross(p2.normal, p3.normal)) );
		}
	}

}
