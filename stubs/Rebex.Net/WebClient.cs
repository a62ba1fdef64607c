// Stand-in for Rebex.Net.WebClient (Rebex HTTPS): System.Net.WebClient, with the Rebex
// certificate event ValidatingCertificate checking the server certificate of each request.
using System;
using System.Net;

namespace Rebex.Net
{
    public class WebClient : System.Net.WebClient
    {
        public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            HttpWebRequest http = request as HttpWebRequest;
            if (http != null && ValidatingCertificate != null)
                http.ServerCertificateValidationCallback = SslCertificateValidationEventArgs.Callback(this, () => ValidatingCertificate);
            return request;
        }
    }
}
