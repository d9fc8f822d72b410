/*
 * Component that holds a profile and carries an attribute naming its implementer and the Awake
 * moment; the inherited Awake and Start hand it to the reflection-found creator.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK.PostProcessing
{
    [ExecuteInEditMode]
    [CustomLuaClass]
    [MonoImplmenterAttribute("RENVEVIK.PostProcessing.PostProcessingBehaviourImplementer", "Awake")]
    public class PostProcessingBehaviour : MonoBridgeImplementData
    {
        public PostProcessingProfile profile;
    }
}
