/*
 * A MonoBehaviour with no members, used as the base of UILineRenderer.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	public class UIPrimitiveBase : MonoBehaviour
	{
	}
}
