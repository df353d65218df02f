/*
 * Merge is 0, so default(SendMode) and any unassigned field of this type mean Merge.
 */
namespace BelriVel.StatInfo
{
	public enum SendMode
	{
		Merge = 0,
		Reset = 1,
	}
}
