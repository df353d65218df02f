/*
 * Exposes to COM a check's outcome: IsOK, a Description method, the Error, whether registration is
 * needed and its URI, and the environment, company and installation codes.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    public interface IVerifySignatureResult
    {
        bool IsOK { get; }
        string Description();
        VerifySignatureError Error { get; }
        bool NeedRegistration { get; }
        string UriForRegistration { get; }
        string EnvironmentCode { get; }
        string CompanyCode { get; }
        string InstallationCode { get; }
    }
}
