namespace RENVEVIK
{
	/// <summary>
	/// Idle loop actions; the value indexes RandomAnimLoop's loop state names.
	/// </summary>
	public enum ActionName
	{
		idle01 = 0,
		idle02 = 1,
	}
}
