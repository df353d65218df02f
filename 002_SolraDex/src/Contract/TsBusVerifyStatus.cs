/*
 * Defines the XML shapes of a contract-status exchange on the bus. VerifySignBody and its nested
 * classes serialize as the ContractDataRequest body, VerifySignOutcome and its parts are read back
 * from the ContractDataResponse reply, and VerySignBodyBuilder fills a body from
 * ContractParameters. Constructors pre-create child objects so the builder can assign nested
 * fields without null checks. Implementing the bus message interfaces lets the generic sender
 * serialize the body and find the outcome type among loaded classes.
 */
using System.Xml.Serialization;
using SolraDex.TsBus;

namespace SolraDex.Contract
{
    /// <summary>
    /// Application that calls the contract verify
    /// </summary>
    public class VerifyStatusApplicationEnviron
    {
        [XmlElement]
        public string Identifier { get; set; }

        /// <summary>
        /// XmlSerializer writes the enum member name, for example OnPremises, not its number.
        /// </summary>
        [XmlElement]
        public enm_installType Type { get; set; }

        /// <summary>
        /// Values start at 1, so the default 0 is not a named member and XmlSerializer rejects it;
        /// Type must be set before a body is serialized.
        /// </summary>
        public enum enm_installType
        {
            SaaS = 1,
            OnPremises = 2,
            Cloud = 3,
        }
    }

    public class VerifyStatusApplicationLicense
    {
        [XmlElement]
        public string Code { get; set; }

        [XmlElement]
        public string ActivationKey { get; set; }
    }

    public class VerifyStatusApplication
    {
        /// <summary>
        /// Environment and License are created here so callers can set their fields straight away.
        /// </summary>
        public VerifyStatusApplication()
        {
            Environment = new VerifyStatusApplicationEnviron();
            License = new VerifyStatusApplicationLicense();
        }

        [XmlElement]
        public string Alias { get; set; }

        [XmlElement]
        public VerifyStatusApplicationEnviron Environment { get; set; }

        [XmlElement]
        public VerifyStatusApplicationLicense License { get; set; }
    }

    public class VerifyStatusCUser
    {
        [XmlElement]
        public string Code { get; set; }
    }

    public class VerifyStatusCompany
    {
        [XmlElement]
        public string VatCode { get; set; }

        [XmlElement]
        public string FiscalCode { get; set; }

        [XmlElement]
        public string ResellerVatCode { get; set; }
    }

    public class VerifyStatusTsRegistry
    {
        [XmlElement]
        public string CompanyCode { get; set; }

        [XmlElement]
        public string InstallationCode { get; set; }

        [XmlElement]
        public string EnvironmentCode { get; set; }
    }

    public class VerifyStatusContract
    {
        [XmlElement]
        public string Name { get; set; }
    }

    /// <summary>
    /// With no XmlRoot, the serializer takes the root element name from this XmlType, so the body
    /// is sent as ContractDataRequest.
    /// </summary>
    [XmlType("ContractDataRequest")]
    public class VerifySignBody : IMessageBody
    {
        public VerifySignBody()
        {
            Application = new VerifyStatusApplication();
            CUser = new VerifyStatusCUser();
            Company = new VerifyStatusCompany();
            TsRegistry = new VerifyStatusTsRegistry();
            Contract = new VerifyStatusContract();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so Application and its children exist
        /// before these assignments.
        /// </summary>
        public VerifySignBody(string appAlias, VerifyStatusApplicationEnviron.enm_installType appEnvInstallationType, string appEnvIdentifier,
            string appLicCode, string appLicActivationKey) : this()
        {
            Application.Alias = appAlias;
            Application.Environment.Type = appEnvInstallationType;
            Application.Environment.Identifier = appEnvIdentifier;
            Application.License.Code = appLicCode;
            Application.License.ActivationKey = appLicActivationKey;
        }

        [XmlElement("Application")]
        public VerifyStatusApplication Application { get; set; }

        [XmlElement("CUser")]
        public VerifyStatusCUser CUser { get; set; }

        [XmlElement("Company")]
        public VerifyStatusCompany Company { get; set; }

        [XmlElement("TsRegistry")]
        public VerifyStatusTsRegistry TsRegistry { get; set; }

        [XmlElement("Contract")]
        public VerifyStatusContract Contract { get; set; }
    }

    /// <summary>
    /// Serializer picks the outcome type by root element, so only a reply rooted at
    /// ContractDataResponse maps to this class.
    /// </summary>
    [XmlRoot(ElementName = "ContractDataResponse")]
    public class VerifySignOutcome : IMessageOutcome
    {
        public VerifySignOutcome()
        {
            Status = new VerifySignOutcomeStatus();
            RegistryStatus = new VerifyStatusOutcomeRegistryStatus();
        }

        public VerifySignOutcomeStatus Status { get; set; }

        /// <summary>
        /// A nil element sets this to null, replacing the constructor's instance.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public VerifyStatusOutcomeRegistryStatus RegistryStatus { get; set; }

        /// <summary>
        /// Not pre-created, so it stays null unless the reply contains an Error element.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public VerifyStatusOutcomeError Error { get; set; }
    }

    public class VerifySignOutcomeStatus
    {
        public VerifySignOutcomeStatus()
        {
        }

        public string Code { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }
    }

    public class VerifyStatusOutcomeRegistryStatus
    {
        public VerifyStatusOutcomeRegistryStatus()
        {
        }

        public string CompanyCode { get; set; }

        public string InstallationCode { get; set; }

        public string EnvironmentCode { get; set; }

        public string Uri { get; set; }
    }

    public class VerifyStatusOutcomeError
    {
        public VerifyStatusOutcomeError()
        {
        }

        public string Code { get; set; }

        public string Description { get; set; }

        public string HResult { get; set; }

        public string Source { get; set; }

        public string StackTrace { get; set; }

        public string InnerException { get; set; }

        public string TargetSite { get; set; }
    }

    public class VerySignBodyBuilder
    {
        public static VerifySignBody BuildBody(ContractParameters contract)
        {
            VerifySignBody body = new VerifySignBody();

            body.Application.Alias = contract.ProductAlias;
            // Always OnPremises, whatever the contract holds.
            body.Application.Environment.Type = VerifyStatusApplicationEnviron.enm_installType.OnPremises;
            body.Application.Environment.Identifier = contract.EnvIdentifier;

            body.Application.License.Code = contract.LicenceCode;
            body.Application.License.ActivationKey = contract.ActivationKey;

            body.CUser.Code = contract.TeamSytemIdCode;

            body.Company.VatCode = contract.VatCode;
            body.Company.ResellerVatCode = contract.ResellerVatCode;

            // Without a company code the constructor's empty TsRegistry is kept and serializes as
            // an element with no children.
            if (contract.HasTSCompanyId())
            {
                body.TsRegistry = new VerifyStatusTsRegistry();

                body.TsRegistry.CompanyCode = contract.TSCompanyCode;
                body.TsRegistry.InstallationCode = contract.TSInstallationCode;
                body.TsRegistry.EnvironmentCode = contract.TSEnvironmentCode;
            }

            // Contract.Name takes ProductName, while Application.Alias above takes ProductAlias.
            body.Contract.Name = contract.ProductName;

            return body;
        }
    }
}
