// Stand-in for Rebex.Net (Rebex HTTPS): the certificate check event, its arguments and the TLS
// versions. The check is raised from the .NET certificate callback; Accept() or Reject() in the
// handler decide, and a handler that calls neither leaves the certificate rejected. With no
// handler attached the framework's own verdict stands.
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Net
{
    [Flags]
    public enum TlsVersion
    {
        TLS10 = 1,
        TLS11 = 2,
        TLS12 = 4,
    }

    public class SslCertificateValidationEventArgs : EventArgs
    {
        private bool _accepted;

        internal SslCertificateValidationEventArgs(string serverName)
        {
            ServerName = serverName;
        }

        public string ServerName { get; private set; }

        public void Accept()
        {
            _accepted = true;
        }

        public void Reject()
        {
            _accepted = false;
        }

        // Builds the .NET callback that hands the check to the given event handler.
        internal static RemoteCertificateValidationCallback Callback(object sender, Func<EventHandler<SslCertificateValidationEventArgs>> handler)
        {
            return delegate (object request, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
            {
                EventHandler<SslCertificateValidationEventArgs> h = handler();
                if (h == null)
                    return errors == SslPolicyErrors.None;
                WebRequest webRequest = request as WebRequest;
                SslCertificateValidationEventArgs e = new SslCertificateValidationEventArgs(webRequest != null ? webRequest.RequestUri.Host : string.Empty);
                h(sender, e);
                return e._accepted;
            };
        }
    }
}
