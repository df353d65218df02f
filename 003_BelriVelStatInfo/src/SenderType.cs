namespace BelriVel.StatInfo
{
	/// <summary>
	/// These members have no explicit values, so they are numbered 0, 1 and 2 in order. Inserting
	/// or reordering members changes their numbers.
	/// </summary>
	public enum SenderType
	{
		Alyante,
		Esatto,
		E,
	}
}
