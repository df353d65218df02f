/*
 * Explicit identifiers 9101 to 9104, distinct from IstanceCounterId's 9001 to 9003.
 */
namespace BelriVel.StatInfo
{
	public enum EIstanceCounterId
	{
		ConfiguredFreeFields = 9101,
		AccountSituationCEE = 9102,
		VATFileComunication = 9103,
		VATSettlement = 9104,
	}
}
