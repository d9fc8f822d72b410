/*
 * A serialized tree node with a bounding box, parent and children links, a referenced GameObject
 * and leaf/root flags; MonoImplmenter names an implementer type and "Start".
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENVEVIK
{
	[DisallowMultipleComponent]
	[ExecuteInEditMode]
	[MonoImplmenter("RENVEVIK.SceneVisibleNodeImplementer", "Start")]
	public class SceneVisibleNode : MonoBridgeImplementData
	{
		// 树形结构，用于 正交光的的 Rotation 之后求剔除范围的AABB
		public Bounds bound = new Bounds(Vector3.zero, Vector3.one);
		public SceneVisibleNode parent;
		public List<SceneVisibleNode> children;
		public GameObject refPrefabSceneNode;

		public bool isLeaf;
		public bool isRoot;

		
	}
}
