namespace RENVEVIK
{
	/// <summary>
	/// Kind of action clip that a role config entry belongs to; Lua passes it as a number.
	/// </summary>
	public enum ActionClipType
	{
	}
}
