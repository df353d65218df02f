/*
 * Plain data holders for a verification request: SenderInfo carries the caller, customer and
 * product password, and ContractParameters carries the product, licence, tax and registry codes
 * that the body builder copies into the XML request.
 */
namespace SolraDex.Contract
{
    public class SenderInfo
    {
        public string ApplicationCaller { get; set; }
        public string ProductPwd { get; set; }
        public string CustomerName { get; set; }
    }

    public class ContractParameters
    {
        public string ProductName { get; set; }
        public string ProductAlias { get; set; }

        public string EnvIdentifier { get; set; }
        public string LicenceCode { get; set; }
        public string ActivationKey { get; set; }
        public string TeamSytemIdCode { get; set; }
        public string VatCode { get; set; }
        public string ResellerVatCode { get; set; }

        /// <summary>
        /// True when TSCompanyCode is neither null nor empty; only then does the body builder copy
        /// the three registry codes.
        /// </summary>
        public bool HasTSCompanyId()
        {
            return !string.IsNullOrEmpty(TSCompanyCode);
        }

        public string TSCompanyCode { get; set; }
        public string TSInstallationCode { get; set; }
        public string TSEnvironmentCode { get; set; }
    }
}
