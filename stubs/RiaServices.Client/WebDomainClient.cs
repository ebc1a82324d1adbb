// Stand-in for WCF RIA Services' WebDomainClient: posts each operation over HTTP to the RIA hosting stand-in.
// APPLICATION_SOURCE (environment of the client process): the address the application came from, e.g. http://127.0.0.1:5080/
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        public WebDomainClient(Uri serviceUri) { ServiceUri = serviceUri; }

        public Uri ServiceUri { get; private set; }

        internal override XElement Post(string operation, XElement request)
        {
            var service = ServiceUri.IsAbsoluteUri ? ServiceUri : new Uri(new Uri(Environment.GetEnvironmentVariable("APPLICATION_SOURCE")), ServiceUri);
            using (var web = new WebClient { Proxy = null })
            {
                var reply = Wire.Parse(new MemoryStream(web.UploadData(service + "/" + operation, Wire.Bytes(request))));
                if (reply.Name == "error") throw new InvalidOperationException(reply.Value);
                return reply;
            }
        }
    }
}
