/*
 * Declares, visible to COM, the inputs of a signature check as readable and writable strings, so a
 * host can fill them property by property. The example program sets only ProductName, LicenceCode,
 * ActivationKey and VatCode.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    public interface IVerifySignatureParameters
    {
        string ApplicationCaller { get; set; }
        string ProductPassword { get; set; }
        string CustomerName { get; set; }
        string ProductName { get; set; }
        string ProductAlias { get; set; }
        string EnvironmentIdentifier { get; set; }
        string LicenceCode { get; set; }
        string ActivationKey { get; set; }
        string TeamSytemIdCode { get; set; }
        string VatCode { get; set; }
        string ResellerVatCode { get; set; }
        string TSCompanyCode { get; set; }
        string TSInstallationCode { get; set; }
        string TSEnvironmentCode { get; set; }
    }
}
