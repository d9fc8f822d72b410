/*
 * Holds one profile in a static field that Lua can read and set.
 */
using SLua;

namespace RENVEVIK.PostProcessing
{
    [CustomLuaClass]
    public static class PostProcessingBehaviourImplementerHelper
    {
        public static PostProcessingProfile cinematicInstanceProfile;
    }
}
