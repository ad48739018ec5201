namespace Yahoo
{
	public enum YPresence
	{
		Undefined,
		None,
		Offline,
		Online,
		Away,
		Idle
	}

	/// <summary>
	/// Status codes sent in key 10: 0 is available, anything else counts as away.
	/// </summary>
	public enum YStatus
	{
		Available = 0,
		Busy = 2
	}
}
