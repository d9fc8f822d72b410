// Stand-in of the Unity engine for this project: the view frustum planes and the box test against them.

namespace UnityEngine
{
	public static class GeometryUtility
	{
		public static Plane[] CalculateFrustumPlanes(Camera camera) { return CalculateFrustumPlanes(camera.projectionMatrix * camera.worldToCameraMatrix); }

		// Left, right, bottom, top, near, far, each facing into the frustum.
		public static Plane[] CalculateFrustumPlanes(Matrix4x4 worldToProjectionMatrix)
		{
			var m = worldToProjectionMatrix;
			var planes = new Plane[6];
			for (int i = 0; i < 6; i++)
			{
				int row = i / 2;
				float s = i % 2 == 0 ? 1f : -1f;
				var n = new Vector3(m[3, 0] + s * m[row, 0], m[3, 1] + s * m[row, 1], m[3, 2] + s * m[row, 2]);
				float len = n.magnitude;
				planes[i] = new Plane(n / len, (m[3, 3] + s * m[row, 3]) / len);
			}
			return planes;
		}

		// False only when the box lies wholly behind one of the planes.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (var p in planes)
			{
				var n = p.normal;
				var far = new Vector3(n.x >= 0f ? bounds.max.x : bounds.min.x, n.y >= 0f ? bounds.max.y : bounds.min.y, n.z >= 0f ? bounds.max.z : bounds.min.z);
				if (p.GetDistanceToPoint(far) < 0f) return false;
			}
			return true;
		}
	}
}
