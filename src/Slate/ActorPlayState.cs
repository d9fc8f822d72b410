/*
 * Lists three values, Play, Stop and Toggle, numbered 0 to 2.
 */
namespace Slate
{
    public enum ActorPlayState
    {
        Play,
        Stop,
        Toggle,
    }
}
