/*
 * Builds an orthographic shadow matrix for the scene sun around a registered list of
 * shadow-casting renderers. Start reads RenderSettings.sun once and fixes the light's
 * rotation-only view matrix and its direction, and callers add or remove renderers through
 * AddShadowObj and RemoveShadowObj. Each LateUpdate, when shadows are on with one cascade,
 * UpdateLightProjectionMatrix drops destroyed renderers and keeps casters whose light-stretched
 * bounds touch this object's Camera frustum. It then fits an ortho box to their corners in light
 * space, and the result is published as two global shader matrices.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

namespace RENVEVIK
{
	[ExecuteInEditMode]
	[CustomLuaClass]
	public class CustomShadowMapManager : MonoBehaviour
	{
		/// <summary>
		/// The value encodes the corner in bits: 1 selects max y, 2 max x and 4 max z, so 0 is the
		/// all-min corner and 7 the all-max one.
		/// </summary>
		private enum BoundCornerPoint
		{
			BCP_LEFT_BOTTOM_NEAR	=	0,
			BCP_LEFT_TOP_NEAR		=	1,
			BCP_RIGHT_BOTTOM_NEAR	=	2,
			BCP_RIGHT_TOP_NEAR		=	3,
			BCP_LEFT_BOTTOM_FAR		=	4,
			BCP_LEFT_TOP_FAR		=	5,
			BCP_RIGHT_BOTTOM_FAR	=	6,
			BCP_RIGHT_TOP_FAR		=	7,
			BCP_COUNT				=	8
		}
		
		private Light			_Light							=	null;
		private Vector3			_vec3LightDirection				=	Vector3.zero;
		private float			_fCasterInspectScaleParam		=	0.0f;
		private List<Renderer>	_ShadowCasters					=	null;
		
		private Matrix4x4		_matLightViewMatrix				=	Matrix4x4.identity;
		private Matrix4x4		_matLightProjectionMatrix		=	Matrix4x4.identity;
		
		public bool EnableShadowOptimize	=	true;
		
		///<summary>
		///切换光照矩阵优化
		/// bEnable	表是否打开优化	true  打开
		///</summary>
		private void SwitchShadowOptimizeMode(bool bEnable)
		{
		}
		
		void Start()
		{
			_Light	=	RenderSettings.sun;
			if(_Light == null)
			{
				return;
			}
			
			// 公式 P = (M * R * S).inv，这里的S默认置为全1矩阵，逆矩阵也为全1矩阵
			_matLightViewMatrix = Matrix4x4.TRS(Vector3.zero, _Light.transform.rotation, Vector3.one);
			// Translation is zero, so the view matrix only rotates; inverting the light's rotation
			// maps world directions into light space.
			_matLightViewMatrix = _matLightViewMatrix.inverse;
			
			// Negating the third row flips the view Z axis, so points ahead of the light get
			// negative z, which the near and far values in UpdateLightProjectionMatrix rely on.
			_matLightViewMatrix.m20 *= (-1f);
			_matLightViewMatrix.m21 *= (-1f);
			_matLightViewMatrix.m22 *= (-1f);
			
			// Direction, view matrix and the scale factor below are computed only here, so a sun
			// rotated later is not picked up. The factor is 1 minus |dot(up, direction)|: a
			// straight-down light gives 0, and one 60 degrees from vertical gives 0.5.
			_vec3LightDirection = Vector3.Normalize(_Light.transform.TransformDirection(new Vector3(0.0f, 0.0f, 1.0f)));
			
			// 被投影者的大小控制系数
			_fCasterInspectScaleParam	=	1.0f - Mathf.Abs(Vector3.Dot(new Vector3(0.0f, 1.0f, 0.0f), _vec3LightDirection));
			
			_matLightProjectionMatrix	=	Matrix4x4.identity;
			
			SwitchShadowOptimizeMode(EnableShadowOptimize);
		}
		
		// 得到包围盒角点坐标
		private Vector4 GetBoundCornerPoint(Bounds pBounds, BoundCornerPoint iIndex)
		{
			// w is 1, so multiplying by the view matrix treats the corner as a point; an index
			// outside the eight corners gives the zero vector.
			switch(iIndex)
			{
				case BoundCornerPoint.BCP_LEFT_BOTTOM_NEAR:
					return new Vector4( pBounds.min.x, pBounds.min.y, pBounds.min.z, 1.0f );
				case BoundCornerPoint.BCP_LEFT_TOP_NEAR:
					return new Vector4( pBounds.min.x, pBounds.max.y, pBounds.min.z, 1.0f );
				case BoundCornerPoint.BCP_RIGHT_BOTTOM_NEAR:
					return new Vector4( pBounds.max.x, pBounds.min.y, pBounds.min.z, 1.0f );
				case BoundCornerPoint.BCP_RIGHT_TOP_NEAR:
					return new Vector4( pBounds.max.x, pBounds.max.y, pBounds.min.z, 1.0f );
				case BoundCornerPoint.BCP_LEFT_BOTTOM_FAR:
					return new Vector4( pBounds.min.x, pBounds.min.y, pBounds.max.z, 1.0f );
				case BoundCornerPoint.BCP_LEFT_TOP_FAR:
					return new Vector4( pBounds.min.x, pBounds.max.y, pBounds.max.z, 1.0f );
				case BoundCornerPoint.BCP_RIGHT_BOTTOM_FAR:
					return new Vector4( pBounds.max.x, pBounds.min.y, pBounds.max.z, 1.0f );
				case BoundCornerPoint.BCP_RIGHT_TOP_FAR:
					return new Vector4( pBounds.max.x, pBounds.max.y, pBounds.max.z, 1.0f );
				default:
					return Vector4.zero;
			}
		}
		
		// 测试是否是有效的被投影物体
		private bool IsVisiableCaster(Bounds bounds)
		{
			// The bounds grow to include both corners shifted 2 * scale along the light, so a
			// caster just outside the view whose shifted box enters it still counts. With a
			// straight-down light the scale is 0 and only the raw bounds are tested against this
			// GameObject's Camera.
			Bounds proj_test_bound = bounds;
			Plane[] Frustum = GeometryUtility.CalculateFrustumPlanes( this.GetComponent<Camera>() );
			proj_test_bound.Encapsulate( bounds.min + _vec3LightDirection * 2f * _fCasterInspectScaleParam );
			proj_test_bound.Encapsulate( bounds.max + _vec3LightDirection * 2f * _fCasterInspectScaleParam );
			return GeometryUtility.TestPlanesAABB( Frustum, proj_test_bound  );
		}
		
		// 更新灯光投影矩阵的剪裁坐标系
		private void UpdateLightProjectionMatrix()
		{
			Vector3 vec3Min			=	MathUtility.Vector3Max;
			Vector3 vec3Max			=	MathUtility.Vector3Min;
			
			if(_ShadowCasters.Count == 0)
			{
				return;
			}
			
			// Purges destroyed renderers first, so the loop below never reads bounds from a null
			// entry.
			CheckShadowObj();
			
			for(int i=0; i<_ShadowCasters.Count; i++)
			{
				// Cull掉不需要进入投影矩阵计算的对象
				Renderer pRenderer		=	_ShadowCasters[i];
				Bounds pBounds			=	pRenderer.bounds;
				if( !IsVisiableCaster(pBounds) )
				{
					continue;
				}
				// 或者会受到其他类型物体的影响导致bounds过大，目前统一处理
				pBounds = pRenderer.GetComponent<Renderer>().bounds;
				
				// Each of the eight corners is moved into light space and folded into the running
				// min and max. With light-space z from -30 to -10, the ortho box gets near 10 and
				// far 36; the extra 6 extends the depth range past the farthest corner.
				for(BoundCornerPoint j=BoundCornerPoint.BCP_LEFT_BOTTOM_NEAR; j<BoundCornerPoint.BCP_COUNT; j++)
				{
					// VIEW矩阵后，物体的坐标
					Vector3 pTransformedPos	=	_matLightViewMatrix * GetBoundCornerPoint(pBounds, j);
					
					// 计算VIEW坐标系下的最小最大坐标
					vec3Min	=	Vector3.Min(vec3Min, pTransformedPos);
					vec3Max	=	Vector3.Max(vec3Max, pTransformedPos);
				}
			}
			
			// No caster was in view, so min and max are still inverted: the last matrix is kept.
			if(vec3Min.x > vec3Max.x)
			{
				return;
			}
			
			// 构建正交矩阵
			_matLightProjectionMatrix	=	Matrix4x4.Ortho(vec3Min.x, vec3Max.x, vec3Min.y, vec3Max.y, -vec3Max.z, -vec3Min.z + 6f);
		}
		
		//过程调用
		void LateUpdate()
		{
			if(_Light == null)
			{
				return;
			}
			
			bool bActive = this.gameObject.activeInHierarchy && this.enabled;
			if( !bActive )
			{
				return;
			}
			
			if (QualitySettings.shadows == ShadowQuality.Disable)
			{
				return;
			}
			
			// Only a single shadow cascade is handled; any other count skips the update and leaves
			// the globals at their last values.
			if (QualitySettings.shadowCascades != 1)
				return;

			if( _ShadowCasters == null || _ShadowCasters.Count == 0 )
			{
				return;
			}
			
			UpdateLightProjectionMatrix();
			
			// Both uniforms combine the same view and ortho matrices. The first is converted for
			// rendering into a texture; the second is converted without that flag and
			// premultiplied by MathUtility.MatrixScaleBias.
			Shader.SetGlobalMatrix("_CustomShadowViewProjectionMatrix", GL.GetGPUProjectionMatrix(_matLightProjectionMatrix, true) * _matLightViewMatrix);
			Shader.SetGlobalMatrix("_CustomShadowCoordMatrix", MathUtility.MatrixScaleBias * GL.GetGPUProjectionMatrix(_matLightProjectionMatrix, false) * _matLightViewMatrix );
			
		}
		
		/// <summary>
		/// 添加到Mgr管理
		///</summary>
		public void AddShadowObj(Renderer go)
		{
			// The list is created on first add, and a renderer already present is ignored, so each
			// appears at most once.
			if(_ShadowCasters == null)
			{
				_ShadowCasters = new List<Renderer>();
			}
			
			for(int i=0; i<_ShadowCasters.Count; i++)
			{
				Renderer temp	=	_ShadowCasters[i];
				if(temp  == go)
				{
					return;
				}
			}
			
			_ShadowCasters.Add(go);
		}
		
		/// <summary>
		/// 从Mgr移除
		///</summary>
		public void RemoveShadowObj(Renderer go)
		{
			if(_ShadowCasters == null)
			{
				return;
			}
			
			// Only the first match is removed, which is enough because AddShadowObj keeps entries
			// unique.
			for(int i=0; i<_ShadowCasters.Count; i++)
			{
				Renderer temp	=	_ShadowCasters[i];
				if(temp  == go)
				{
					_ShadowCasters.Remove(go);
					break;
				}
			}
		}
		
		/// <summary>
		/// 检查是否把不需要投影的物体加入了
		///</summary>
		private void CheckShadowObj()
		{
			if(_ShadowCasters == null)
			{
				return;
			}
			
			// Unity's overloaded == reports destroyed renderers as null. They are gathered first
			// and removed after the loop, because changing a list during foreach throws.
			List<Renderer> _NeedToRemove = null;
			
			foreach(var renderer in _ShadowCasters)
			{
				if(renderer == null)
				{
					if(_NeedToRemove == null)
					{
						_NeedToRemove = new List<Renderer>();
					}

                    _NeedToRemove.Add(renderer);
				}
			}
			
			if(_NeedToRemove != null)
			{
				foreach(var renderer in _NeedToRemove)
				{
					_ShadowCasters.Remove(renderer);
				}
			}
		}
	};

}
