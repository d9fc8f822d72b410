using UnityEngine;

namespace RENVEVIK
{
	/// <summary>
	/// Collection of commonly used mathfs.
	/// </summary>

	public class MathUtility
	{
		public const float FloatMin = -99999;
		public const float FloatMax = 99999;

		static public readonly Vector3 Vector3Min = new Vector3(FloatMin, FloatMin, FloatMin);
		static public readonly Vector3 Vector3Max = new Vector3(FloatMax, FloatMax, FloatMax);

		/// <summary>
		/// Scale+Bias matrix that can be used to transform -1 to 1 range into 0 to 1 (UV) space.
		/// </summary>
		static private Matrix4x4 CreateScaleBiasMatrix(bool openGL)
		{
			// Maps x' = 0.5x + 0.5, and y likewise: -1 gives 0, 0 gives 0.5, 1 gives 1.
			Matrix4x4 matrix = Matrix4x4.identity;
			matrix.m00 = 0.5f;
			matrix.m03 = 0.5f;
			matrix.m11 = 0.5f;
			matrix.m13 = 0.5f;

			// OpenGL vs DX
			var platform = SystemInfo.graphicsDeviceType;
			bool isDirectXOrMetal =
				platform == UnityEngine.Rendering.GraphicsDeviceType.Direct3D9 ||
				platform == UnityEngine.Rendering.GraphicsDeviceType.Direct3D11 ||
				platform == UnityEngine.Rendering.GraphicsDeviceType.Direct3D12 ||
				platform == UnityEngine.Rendering.GraphicsDeviceType.Metal;

			// OpenGL-style clip depth runs -1 to 1 and needs the same remap; Direct3D and Metal
			// already use 0 to 1. The OpenGL variant always remaps.
			if (openGL || !isDirectXOrMetal)
			{
				matrix.m22 = 0.5f;
				matrix.m23 = 0.5f;
			}
			return matrix;
		}

		static public readonly Matrix4x4 MatrixScaleBias = CreateScaleBiasMatrix(false);
		static public readonly Matrix4x4 MatrixScaleBiasOpenGL = CreateScaleBiasMatrix(true);
	}
}
