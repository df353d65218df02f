/*
 * COM-visible entry point for signature verification. It splits the caller's flat parameter object
 * into sender and contract data, passes both to a SignatureValidator created once per instance,
 * and wraps the returned outcome in a COM-visible result.
 */
using SolraDex.Contract;
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IContractSigning))]
    [ProgId("SolraDex.Contract.Interop.ContractSigning")]
    [Guid("D63622C3-810F-4867-8EDF-10B08F60FD0C")]
    public class ContractSigning : IContractSigning
    {
        private SignatureValidator signatureValidator;

        public ContractSigning()
        {
            signatureValidator = new SignatureValidator();
        }

        public VerifySignatureResult VerifySignature(VerifySignatureParameters verifySignatureParameters)
        {
            SenderInfo sInfo = verifySignatureParameters.GetSenderInfo();
            ContractParameters contract = verifySignatureParameters.GetContractParameters();

            // Transport failures, empty replies and unrecognised replies reach the COM caller as
            // exceptions thrown from here, not as an Error in the result.
            VerifySignOutcome outcome = signatureValidator.Verify(sInfo, contract);

            VerifySignatureResult result = new VerifySignatureResult(outcome);
            return result;
        }
    }
}
