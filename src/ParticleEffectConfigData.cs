/*
 * Exposes one serialized float, destroyTime, for other code to read.
 */
using UnityEngine;

public class ParticleEffectConfigData : MonoBehaviour
{
    public float destroyTime;
}
