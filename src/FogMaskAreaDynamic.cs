/*
 * Scales the object up in proportion to how far it has moved vertically from originalHeight, never
 * smaller than the scale captured in Start.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class FogMaskAreaDynamic : MonoBehaviour
{
	public float originalHeight = 0;
	public Vector3 originalScale =Vector3.one;
	public float varietyFactor = 1;

	void Start()
	{
		originalScale = transform.localScale;
	}

	void Update()
	{
		var varietyHeight = Mathf.Max(1,Mathf.Abs((transform.position.y-originalHeight)) * varietyFactor);
		transform.localScale = originalScale * varietyHeight ;
	}
}
