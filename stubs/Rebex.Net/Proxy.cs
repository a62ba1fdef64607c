// Stand-in for Rebex.Net.Proxy (Rebex HTTPS): the proxy server a WebClient goes through, as a
// System.Net IWebProxy. Proxy() is no proxy (direct connection); HttpConnect is an HTTP proxy
// (CONNECT for https).
using System;
using System.Net;

namespace Rebex.Net
{
    public enum ProxyType
    {
        HttpConnect,
    }

    public class Proxy : IWebProxy
    {
        private readonly Uri _address;

        public Proxy()
        {
        }

        public Proxy(ProxyType proxyType, string host, int port)
        {
            _address = new UriBuilder(Uri.UriSchemeHttp, host, port).Uri;
        }

        public ICredentials Credentials { get; set; }

        public Uri GetProxy(Uri destination)
        {
            return _address ?? destination;
        }

        public bool IsBypassed(Uri host)
        {
            return _address == null;
        }
    }
}
