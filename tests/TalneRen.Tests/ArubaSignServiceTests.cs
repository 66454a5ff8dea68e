/*
 * Checks the generated ArubaSignServiceClient against a local HttpListener on port 4520. The
 * listener takes one SOAP request, answers with a fixed pkcs7signhashResponse and hands the
 * request body back for the assertions.
 */
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using TalneRen.ArubaSignService;
using Xunit;

namespace TalneRen.Tests
{
    public class ArubaSignServiceTests
    {
        // the request of webSocketListener.FirmaRemotaTesto, answered by a local stand-in of the Aruba service
        [Fact]
        public async Task Pkcs7SignHashSendsTheRequestAndReadsTheSignature()
        {
            HttpListener aruba = new HttpListener();
            aruba.Prefixes.Add("http://127.0.0.1:4520/ArubaSignService/");
            aruba.Start();
            // Serves exactly one request on a pool thread, so the server side runs while the
            // synchronous client call below waits for its answer.
            Task<string> received = Task.Run(() =>
            {
                HttpListenerContext context = aruba.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("<S:Envelope xmlns:S=\"http://schemas.xmlsoap.org/soap/envelope/\"><S:Body>"
                    + "<ns2:pkcs7signhashResponse xmlns:ns2=\"http://arubasignservice.arubapec.it/\"><return><binaryoutput>MIIB</binaryoutput>"
                    + "<description>ok</description><return_code>0000</return_code><status>OK</status></return></ns2:pkcs7signhashResponse></S:Body></S:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                return body;
            });
            ArubaSignServiceClient client = new ArubaSignServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:4520/ArubaSignService/"));
            // transportSpecified must be true for the XmlSerializer to write the transport element
            // that the last assertion looks for.
            signRequestV2 request = new signRequestV2 { binaryinput = new byte[] { 1, 2, 3 }, certID = "AS0", identity = new auth { user = "mario", otpPwd = "123456" },
                transport = typeTransport.BYNARYNET, transportSpecified = true };

            signReturnV2 signed = client.pkcs7signhash(request, false);
            aruba.Stop();

            Assert.Equal("OK", signed.status);
            // binaryoutput arrives as base64: MIIB decodes to the three bytes 0x30, 0x82, 0x01.
            Assert.Equal(new byte[] { 0x30, 0x82, 0x01 }, signed.binaryoutput);
            string sent = await received;
            // binaryinput goes out as base64, where the bytes 1, 2, 3 encode as AQID.
            Assert.Contains("<pkcs7signhash xmlns=\"http://arubasignservice.arubapec.it/\"><SignRequestV2 xmlns=\"\"><binaryinput>AQID</binaryinput><certID>AS0</certID>", sent);
            Assert.Contains("<user>mario</user>", sent);
            Assert.Contains("<transport>BYNARYNET</transport></SignRequestV2><countersignature xmlns=\"\">false</countersignature>", sent);
        }
    }
}
