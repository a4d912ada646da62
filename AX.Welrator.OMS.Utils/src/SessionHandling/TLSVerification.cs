/*
 * Registers itself as the session's TLS verification callback along with the expected end-entity
 * certificate. It records why a connection was rejected, so Connect can put the reason into its
 * AccessDeniedException. A connection is accepted only when both the certificate and address
 * checks passed, and security without TLS is always refused.
 */
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils.SessionHandling
{
    internal sealed class TLSVerification : ITLSVerificationCallback
    {
        public string ErrorMessage { get; private set; }

        internal void SetupSessionForTls(ClientSession clientSession, byte[] certificate)
        {
            clientSession.TLSSetVerificationCallback(this);
            var blob = new Blob();
            blob.SetData(certificate);
            OmsExtensions.Check(clientSession.TLSSetEndEntityCertificate(blob));
        }

        bool ITLSVerificationCallback.CallbackVerifyConnection(ClientSession session_ptr, bool certificates_ok,
            uint chain_length, TLSCertificateInfo[] certificate_chain, bool address_ok, string remote_address,
            string certificate_addreses)
        {
            // The certificate is checked before the address, so when both fail the message names
            // the certificate.
            if (!certificates_ok)
            {
                ErrorMessage = "Wrong certificate!";
                return false;
            }

            if (!address_ok)
            {
                ErrorMessage = "Wrong IP address!";
                return false;
            }

            return true;
        }

        bool ITLSVerificationCallback.IsSecurityWithoutTLSAllowed(ClientSession session_ptr)
        {
            ErrorMessage = "TLS not supported by PLC!";
            return false;
        }
    }
}
