// Stand-in for the activation web service, a licence server that can't be had here. It always refuses:
// a GET answers 200, so the wizard sees the service as available, and every SOAP POST answers HTTP 500
// with a SOAP 1.1 fault saying that the licence server refuses the operation the request names. It never
// returns a licence, a product name or an account.
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Listens on the port of this machine until disposed.</summary>
        public RefusingLicenseServer(int port)
        {
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        /// <summary>Starts the stand-in on the port given, 8088 by default, and serves until stopped.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8088;
            using (new RefusingLicenseServer(port))
            {
                Console.WriteLine("Stand-in licence server refusing every operation on port " + port + ". Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return; // stopped
            }
            using (HttpListenerResponse response = context.Response)
            {
                string body = "";
                if (context.Request.HttpMethod == "POST")
                {
                    response.StatusCode = 500;
                    response.ContentType = "text/xml; charset=utf-8";
                    body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body><soap:Fault>" +
                           "<faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape("The licence server refuses " + Operation(context.Request) + ".") +
                           "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The name of the first element in the SOAP body.</summary>
        private static string Operation(HttpListenerRequest request)
        {
            XmlDocument document = new XmlDocument { XmlResolver = null };
            try
            {
                document.Load(request.InputStream);
            }
            catch (XmlException)
            {
                return "a request that is not SOAP";
            }
            XmlNode operation = document.DocumentElement?["Body", SoapNamespace]?.FirstChild;
            return operation?.LocalName ?? "an empty request";
        }
    }
}
