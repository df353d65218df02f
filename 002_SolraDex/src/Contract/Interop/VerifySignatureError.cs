/*
 * Read-only, COM-visible copy of the error section of a bus verification response. The internal
 * constructor keeps creation inside the assembly, where VerifySignatureResult builds one only when
 * the outcome carries an Error. Every field is a string copied as received, with no parsing.
 */
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVerifySignatureError))]
    [ProgId("SolraDex.Contract.Interop.IVerifySignatureError")]
    [Guid("4B041A52-CD5B-4E77-AE7F-36D5A32D1FB2")]
    public class VerifySignatureError : IVerifySignatureError
    {
        /// <summary>
        /// Expects a non-null argument, since every member is read from it; VerifySignatureResult
        /// checks Error for null before calling.
        /// </summary>
        internal VerifySignatureError(VerifyStatusOutcomeError verifyStatusOutcomeError)
        {
            Code = verifyStatusOutcomeError.Code;
            Description = verifyStatusOutcomeError.Description;
            HResult = verifyStatusOutcomeError.HResult;
            Source = verifyStatusOutcomeError.Source;
            StackTrace = verifyStatusOutcomeError.StackTrace;
            InnerException = verifyStatusOutcomeError.InnerException;
            // Save as InnerException because target site is missing in XSD
            TargetSite = verifyStatusOutcomeError.InnerException;
        }

        public string Code { get; private set; }
        public string Description { get; private set; }
        public string HResult { get; private set; }
        public string Source { get; private set; }
        public string StackTrace { get; private set; }
        public string InnerException { get; private set; }
        /// <summary>
        /// For COM clients this reports the InnerException text, so the two properties always hold
        /// the same value.
        /// </summary>
        public string TargetSite { get; private set; }
    }
}
