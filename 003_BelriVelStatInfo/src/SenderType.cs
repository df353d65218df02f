namespace BelriVel.StatInfo
{
	/// <summary>
	/// These members have no explicit values, so they are numbered 0 to 3 in order. Inserting
	/// or reordering members changes their numbers.
	/// </summary>
	public enum SenderType
	{
		Alyante,
		Esatto,
		E,
		Azienda,
	}
}
