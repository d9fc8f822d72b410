/*
 * Declares an empty ScriptableObject type, so its assets hold no fields.
 */
using UnityEngine;

namespace Slate
{
    public class NormalPlayRunningReplaceAsset : ScriptableObject
    {
    }
}
