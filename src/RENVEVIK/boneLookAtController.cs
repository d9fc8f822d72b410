/*
 * Turns a chain of bones each frame towards a world-space point: each BendingSegment takes a
 * thresholded, scaled, clamped and smoothed share of the horizontal and vertical angle to
 * lookAtTarget. Start, or AddSegment for a segment added later, records each bone's reference look
 * and up directions in its parent's space, derived from rootNode's rotation and headLookVector and
 * headUpVector. LateUpdate measures the target's yaw and pitch against those references, eases
 * angleH and angleV towards them, and multiplies the resulting rotation onto the bone's current
 * pose. Lua can change lookAtTarget and isPlaying and add segments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace RENVEVIK{

	[CustomLuaClass]
	public class BoneLookAtController : MonoBehaviour{
		public Transform rootNode;
		public List<BendingSegment> segments;
		public Vector3 headLookVector = Vector3.forward;
		public Vector3 headUpVector = Vector3.up;
		public Vector3 lookAtTarget = Vector3.zero;
		public bool isPlaying = true;

		[Serializable]
		[CustomLuaClass]
		public class BendingSegment{
			public Transform boneTransform;
			public float bendingMultiplier = 0.6f;
			/// <summary>
			/// Angles at or below this produce no bending from the thresholded term.
			/// </summary>
			public float thresholdAngleDifference;
			/// <summary>
			/// The bone turns at least far enough that no more than this angle remains between it
			/// and the target.
			/// </summary>
			public float maxAngleDifference = 30.0f;
			public float maxBendingAngle = 80.0f;
			/// <summary>
			/// Lerp rate per second for the smoothed angles.
			/// </summary>
			public float responsiveness = 5.0f;

			internal float angleH;
			internal float angleV;
			internal Vector3 dirUp;
			internal Vector3 referenceLookDir;
			internal Vector3 referenceUpDir;
			internal Quaternion origRotation;
		}

		public void AddSegment(BendingSegment segment){
			if (segments == null) {
				segments = new List<BendingSegment> ();
			}
			segments.Add (segment);
			// Start sets rootNode and the reference directions of the segments it finds; a segment
			// added after it gets its own here, as Start would have set them.
			if (rootNode == null || segment == null || segment.boneTransform == null || segment.boneTransform.parent == null) {
				return;
			}
			// Inverting the parent's world rotation maps world directions into the parent's space,
			// where the references are kept.
			var parentToWorldMatrix = Quaternion.Inverse(segment.boneTransform.parent.rotation);
			segment.referenceLookDir = parentToWorldMatrix * rootNode.rotation * headLookVector.normalized;
			segment.referenceUpDir = parentToWorldMatrix * rootNode.rotation * headUpVector.normalized;
			segment.dirUp = segment.referenceUpDir;
			segment.origRotation = segment.boneTransform.localRotation;
		}

		void Start(){
			if (rootNode == null) {
				// rootNode defaults to this object's own transform.
				rootNode = this.transform;
			}

			if (segments == null) {
				return;
			}
			foreach (var segment in segments) {
				if (segment == null || segment.boneTransform == null || segment.boneTransform.parent == null) {
					continue;
				}
				var parentRot = segment.boneTransform.parent.rotation;
				var parentToWorldMatrix = Quaternion.Inverse(parentRot);

				segment.referenceLookDir = parentToWorldMatrix * rootNode.rotation * headLookVector.normalized;
				segment.referenceUpDir = parentToWorldMatrix * rootNode.rotation * headUpVector.normalized;

				segment.angleH = 0;
				segment.angleV = 0;
				segment.dirUp = segment.referenceUpDir;

				segment.origRotation = segment.boneTransform.localRotation;
			}
		}

		void LateUpdate(){
			// Frames in which time does not advance, such as with timeScale 0, and a cleared
			// isPlaying both leave the bones untouched.
			if (Time.deltaTime == 0 || !isPlaying) {
				return;
			}
			if (segments == null) {
				return;
			}

			foreach (var segment in segments) {
				if (segment == null || segment.boneTransform == null || segment.boneTransform.parent == null) {
					continue;
				}
				var curBone = segment.boneTransform;

				var parentRot = curBone.parent.rotation;
				var parentToWorldMatrix = Quaternion.Inverse(parentRot);

				var lookDir = (lookAtTarget - curBone.position).normalized;
				var curLookDir = parentToWorldMatrix * lookDir;

				// Yaw is the signed angle around the reference up between the reference look and
				// the target direction, both given in parent space.
				var curAngleH = AngleAroundAxis (segment.referenceLookDir, curLookDir, segment.referenceUpDir);
				var headAxisX = Vector3.Cross (segment.referenceUpDir, curLookDir);
				// The target direction with its up component removed is level, so the angle from
				// it to the target direction around the side axis is the pitch.
				var verticalProjPlaneNormal = curLookDir - Vector3.Project (curLookDir, segment.referenceUpDir);
				var curAngleV = AngleAroundAxis (verticalProjPlaneNormal, curLookDir, headAxisX);

				var hV = Mathf.Max (0, Mathf.Abs (curAngleH) - segment.thresholdAngleDifference) * Mathf.Sign (curAngleH);
				var vV = Mathf.Max (0, Mathf.Abs (curAngleV) - segment.thresholdAngleDifference) * Mathf.Sign (curAngleV);

				// Example with threshold 10, multiplier 0.6 and max difference 30: yaw 50 gives
				// max(40*0.6, 20) = 24, while yaw 100 gives max(54, 70) = 70, which is within the
				// clamp of 80.
				curAngleH = Mathf.Max (Mathf.Abs (hV) * Mathf.Abs (segment.bendingMultiplier), Mathf.Abs (curAngleH) - segment.maxAngleDifference) * Mathf.Sign (curAngleH) * Mathf.Sign(segment.bendingMultiplier);
				curAngleV = Mathf.Max (Mathf.Abs (vV) * Mathf.Abs (segment.bendingMultiplier), Mathf.Abs (curAngleV) - segment.maxAngleDifference) * Mathf.Sign (curAngleV) * Mathf.Sign(segment.bendingMultiplier);

				curAngleH = Mathf.Clamp (curAngleH, -segment.maxBendingAngle, segment.maxBendingAngle);
				curAngleV = Mathf.Clamp (curAngleV, -segment.maxBendingAngle, segment.maxBendingAngle);

				var refSpaceUpDir = Vector3.Cross(segment.referenceUpDir, segment.referenceLookDir);

				// With responsiveness 5 at 60 fps, each frame covers about 8% of the remaining
				// angle.
				segment.angleH = Mathf.Lerp (segment.angleH, curAngleH, Time.deltaTime * segment.responsiveness);
				segment.angleV = Mathf.Lerp (segment.angleV, curAngleV, Time.deltaTime * segment.responsiveness);

				// Rebuilds the look direction by rotating the reference look by the smoothed yaw
				// around up and the smoothed pitch around the side axis.
				curLookDir = Quaternion.AngleAxis (segment.angleH, segment.referenceUpDir) * Quaternion.AngleAxis (segment.angleV, refSpaceUpDir) * segment.referenceLookDir;

				var curUpDir = segment.referenceUpDir;
				Vector3.OrthoNormalize (ref curLookDir, ref curUpDir);
				var newLookDir = curLookDir;

				// The up direction eases at a fixed rate of 5 per second, independent of
				// responsiveness.
				segment.dirUp = Vector3.Slerp (segment.dirUp, curUpDir, Time.deltaTime * 5);
				Vector3.OrthoNormalize (ref newLookDir, ref segment.dirUp);

				// Maps the reference orientation to the new one, both taken in world space through
				// parentRot, so multiplying it onto the current rotation adds to the animated
				// pose.
				var toNewChildSpace = parentRot * Quaternion.LookRotation (newLookDir, segment.dirUp) * Quaternion.Inverse (parentRot * Quaternion.LookRotation (segment.referenceLookDir, segment.referenceUpDir));
				// With t set to 1, Slerp returns toNewChildSpace itself.
				var addRot = Quaternion.Slerp (Quaternion.identity, toNewChildSpace, 1.0f);

				curBone.rotation = addRot * curBone.rotation;
			}
		}

		/// <summary>
		/// Projects both directions onto the plane normal to axis and signs the angle by which side
		/// of axis their cross product lies: with axis up, forward to right gives +90.
		/// </summary>
		public static float AngleAroundAxis (Vector3 dirA, Vector3 dirB, Vector3 axis) {

			dirA = dirA - Vector3.Project (dirA, axis);
			dirB = dirB - Vector3.Project (dirB, axis);

			float angle = Vector3.Angle (dirA, dirB);
			return angle * (Vector3.Dot (axis, Vector3.Cross (dirA, dirB)) < 0 ? -1 : 1);
		}
	}

}
