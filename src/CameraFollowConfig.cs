/*
 * Inspector-set Y and Z offsets and left/right boundary values, without logic.
 */
using UnityEngine;

public class CameraFollowConfig : MonoBehaviour 
{
	public float roleOffsetY = 13;
	public float roleOffsetZ = 68;
	public float leftBoundary = -10;
	public float rightBoundary = 10;
}
