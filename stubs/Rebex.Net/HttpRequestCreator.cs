// Stand-in for Rebex.Net.HttpRequestCreator (Rebex HTTPS): Register() sets the allowed TLS
// versions and the server certificate check on ServicePointManager, so that every web request
// made from then on checks its server certificate through ValidatingCertificate.
using System;
using System.Net;

namespace Rebex.Net
{
    public class HttpSettings
    {
        public TlsVersion SslAllowedVersions { get; set; } = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12;
    }

    public class HttpRequestCreator
    {
        public HttpSettings Settings { get; } = new HttpSettings();

        public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate;

        public void Register()
        {
            SecurityProtocolType protocols = 0;
            if ((Settings.SslAllowedVersions & TlsVersion.TLS10) != 0) protocols |= SecurityProtocolType.Tls;
            if ((Settings.SslAllowedVersions & TlsVersion.TLS11) != 0) protocols |= SecurityProtocolType.Tls11;
            if ((Settings.SslAllowedVersions & TlsVersion.TLS12) != 0) protocols |= SecurityProtocolType.Tls12;
            ServicePointManager.SecurityProtocol = protocols;
            ServicePointManager.ServerCertificateValidationCallback = SslCertificateValidationEventArgs.Callback(this, () => ValidatingCertificate);
        }
    }
}
