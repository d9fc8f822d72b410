/*
 * Lists two values: OnCutsceneStarted as 0 and OnCutsceneStopped as 1.
 */
namespace Slate
{
    public enum CutsceneEventType
    {
        OnCutsceneStarted,
        OnCutsceneStopped,
    }
}
