/*
 * Flat, COM-friendly property bag that a COM client fills before calling
 * ContractSigning.VerifySignature. Its two internal methods split it into the SenderInfo and
 * ContractParameters shapes the validator expects. Each call builds a fresh object from the
 * current property values, so later changes to this instance do not reach objects already
 * returned.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVerifySignatureParameters))]
    [ProgId("SolraDex.Contract.Interop.VerifySignatureParameters")]
    [Guid("3E5A7E3F-549A-4FD8-A62E-8B1340CCCE60")]
    public class VerifySignatureParameters : IVerifySignatureParameters
    {
        public string ApplicationCaller { get; set; }
        /// <summary>
        /// Copied to SenderInfo.ProductPwd; the sender appends it to the serialized head before
        /// computing the MD5 sent with the message, and it is not placed in the head or body.
        /// </summary>
        public string ProductPassword { get; set; }
        public string CustomerName { get; set; }
        public string ProductName { get; set; }
        public string ProductAlias { get; set; }
        public string EnvironmentIdentifier { get; set; }
        public string LicenceCode { get; set; }
        public string ActivationKey { get; set; }
        public string TeamSytemIdCode { get; set; }
        public string VatCode { get; set; }
        public string ResellerVatCode { get; set; }
        /// <summary>
        /// When null or empty, the request keeps an empty TsRegistry element and the installation
        /// and environment codes are not sent.
        /// </summary>
        public string TSCompanyCode { get; set; }
        public string TSInstallationCode { get; set; }
        public string TSEnvironmentCode { get; set; }

        /// <summary>
        /// CustomerName ends up as the message head's User and ApplicationCaller as its
        /// ApplicationCaller.
        /// </summary>
        internal SenderInfo GetSenderInfo()
        {
            return new SenderInfo
            {
                ApplicationCaller = ApplicationCaller,
                CustomerName = CustomerName,
                ProductPwd = ProductPassword
            };
        }

        /// <summary>
        /// EnvironmentIdentifier is the one property whose name changes here, becoming
        /// EnvIdentifier.
        /// </summary>
        internal ContractParameters GetContractParameters()
        {
            return new ContractParameters
            {
                ActivationKey = ActivationKey,
                EnvIdentifier = EnvironmentIdentifier,
                LicenceCode = LicenceCode,
                ProductAlias = ProductAlias,
                ProductName = ProductName,
                ResellerVatCode = ResellerVatCode,
                TeamSytemIdCode = TeamSytemIdCode,
                TSCompanyCode = TSCompanyCode,
                TSEnvironmentCode = TSEnvironmentCode,
                TSInstallationCode = TSInstallationCode,
                VatCode = VatCode
            };
        }
    }
}
