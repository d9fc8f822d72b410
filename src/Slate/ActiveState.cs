/*
 * Lists three values, Enable, Disable and Toggle, numbered 0 to 2.
 */
namespace Slate
{
    public enum ActiveState
    {
        Enable,
        Disable,
        Toggle,
    }
}
