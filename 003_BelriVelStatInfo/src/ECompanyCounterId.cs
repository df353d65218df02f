/*
 * Company counter identifiers with explicit values 2001 to 2010, so member order doesn't change
 * their numbers.
 */
namespace BelriVel.StatInfo
{
	public enum ECompanyCounterId
	{
		CaseSensitiveParts = 2001,
		PartConfigurations = 2002,
		EmailAdressees = 2003,
		CustomerSupplierSubAccounts = 2004,
		Accountings = 2005,
		AdvancePayments = 2006,
		ItemsOnGenericAccounts = 2007,
		WhareHouseDocsWithStateFlow = 2008,
		OrdersWithStateFlow = 2009,
		ActiveOutwork = 2010,
	}
}
