namespace Slate
{
    /// <summary>
    /// The local player's vocation as the Lua side numbers it; Common marks a group meant for any vocation.
    /// </summary>
    public enum LocalPlayerVocation
    {
        Common = 0,
        Vocation1 = 1,
        Vocation2 = 2,
        Vocation3 = 3,
    }
}
