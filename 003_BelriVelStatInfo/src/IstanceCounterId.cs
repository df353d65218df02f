/*
 * Explicit identifiers 9001 to 9003, so the numbers don't depend on member order.
 */
namespace BelriVel.StatInfo
{
	public enum IstanceCounterId
	{
		NumeroAziende = 9001,
		NumeroUtenti = 9002,
		Personalizzazioni = 9003,
	}
}
