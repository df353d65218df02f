/*
 * Exposes to COM hosts an error's code and description, plus details of the exception, each as a
 * string.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    public interface IVerifySignatureError
    {
        string Code { get; }
        string Description { get; }
        string HResult { get; }
        string Source { get; }
        string StackTrace { get; }
        string InnerException { get; }
        string TargetSite { get; }
    }
}
