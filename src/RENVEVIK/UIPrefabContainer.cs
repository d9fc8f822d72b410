/*
 * Declares an empty component that can be attached to game objects.
 */
using UnityEngine;

namespace RENVEVIK
{
	public class UIPrefabContainer : MonoBehaviour
	{
	}
}
