/*
 * COM-visible view over a deserialized bus response. It keeps the VerifySignOutcome and reads
 * status and registry fields from it on each property access, copying only the error section into
 * a VerifySignatureError at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace SolraDex.Contract.Interop
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IVerifySignatureResult))]
    [ProgId("SolraDex.Contract.Interop.VerifySignatureResult")]
    [Guid("F34494CF-5208-4EFC-9E77-8D55E4443034")]
    public class VerifySignatureResult : IVerifySignatureResult
    {
        private VerifySignOutcome verifySignOutcome;

        internal VerifySignatureResult(VerifySignOutcome verifySignOutcome)
        {
            this.verifySignOutcome = verifySignOutcome;
            // Error stays null when the response had no Error element, since the outcome does not
            // pre-create one.
            if (verifySignOutcome.Error != null)
                Error = new VerifySignatureError(verifySignOutcome.Error);
        }

        public bool IsOK
        {
            get
            {
                // Only the exact code "-1" counts as failure; any other value, null included,
                // yields true. Example: code "1" gives IsOK true and NeedRegistration true.
                if (verifySignOutcome.Status.Code == "-1")
                    return false;
                else
                    return true;
            }
        }

        public string Description()
        {
            return verifySignOutcome.Status.Description;
        }

        public VerifySignatureError Error { get; private set; }

        public bool NeedRegistration
        {
            get
            { return verifySignOutcome.Status.Code == "1"; }
        }

        /// <summary>
        /// If the response marked RegistryStatus as nil it is null and these getters throw; if the
        /// element is simply absent, the outcome's constructor instance remains and they return
        /// null.
        /// </summary>
        public string UriForRegistration
        {
            get { return verifySignOutcome.RegistryStatus.Uri; }
        }

        public string EnvironmentCode
        {
            get { return verifySignOutcome.RegistryStatus.EnvironmentCode; }
        }

        public string CompanyCode
        {
            get { return verifySignOutcome.RegistryStatus.CompanyCode; }
        }

        public string InstallationCode
        {
            get { return verifySignOutcome.RegistryStatus.InstallationCode; }
        }
    }
}
