/*
 * Holds ten int counters for one company database; CompanyInfoDTO exposes it as ECompanyCounters
 * but does not create it, so that property stays null until assigned.
 */
namespace BelriVel.StatInfo.DTO
{
    public class ECompanyCountersDTO
    {
        public ECompanyCountersDTO()
        {
            CaseSensitiveParts = GenericCounter.ErrorValue;
            PartConfigurations = GenericCounter.ErrorValue;
            EmailAdressees = GenericCounter.ErrorValue;
            CustomerSupplierSubAccounts = GenericCounter.ErrorValue;
            Accountings = GenericCounter.ErrorValue;
            AdvancePayments = GenericCounter.ErrorValue;
            ItemsOnGenericAccounts = GenericCounter.ErrorValue;
        }

        public int CaseSensitiveParts { get; set; }
        public int PartConfigurations { get; set; }
        public int EmailAdressees { get; set; }
        public int CustomerSupplierSubAccounts { get; set; }
        public int Accountings { get; set; }
        public int AdvancePayments { get; set; }
        public int ItemsOnGenericAccounts { get; set; }
        /// <summary>
        /// These last three are not set in the constructor and start at 0, unlike the seven above.
        /// </summary>
        public int WhareHouseDocsWithStateFlow { get; set; }
        public int OrdersWithStateFlow { get; set; }
        public int ActiveOutwork { get; set; }

    }
}
