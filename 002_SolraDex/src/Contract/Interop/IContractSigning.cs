/*
 * Declares the COM-visible entry point that checks a contract's signature from its parameters.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    public interface IContractSigning
    {
        VerifySignatureResult VerifySignature(VerifySignatureParameters verifySignatureParameters);
    }
}
