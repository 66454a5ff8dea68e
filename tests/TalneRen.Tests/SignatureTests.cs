/*
 * Builds a two-page PDF in memory, passes it to one shared listener's signing methods and checks
 * what comes back. The graphometric path must put an image on the last page only. The certificate
 * path must produce a detached PKCS#7 signature that verifies over the bytes its /ByteRange names.
 * The listener is created once, statically, after a service address is registered.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace TalneRen.Tests
{
    // the PDF signatures of webSocketListener (FIRMAPDFGRAFOMETRICA, FIRMAPDFSMARTCARD), called as its dispatch calls them
    public class SignatureTests
    {
        static readonly webSocketListener listener = CreateListener();

        static webSocketListener CreateListener()
        {
            // The address is registered before the constructor runs, so it is already in place
            // when the listener is built with two null arguments.
            Services.Use("WebSocketSeverAddr", "ws://127.0.0.1:4521");
            return new webSocketListener(null, null);
        }

        static byte[] TwoPagePdf()
        {
            PdfDocument document = new PdfDocument();
            document.AddPage();
            document.AddPage();
            MemoryStream pdf = new MemoryStream();
            // Passing false keeps the stream open, so ToArray can still read it afterwards.
            document.Save(pdf, false);
            return pdf.ToArray();
        }

        static bool HasImage(PdfPage page)
        {
            PdfDictionary xobjects = page.Resources.Elements.GetDictionary("/XObject");
            // Only XObjects held as indirect references are checked, so an image defined inline in
            // the dictionary would not count.
            return xobjects != null && xobjects.Elements.Values.OfType<PdfSharp.Pdf.Advanced.PdfReference>()
                .Any(r => ((PdfDictionary)r.Value).Elements.GetName("/Subtype") == "/Image");
        }

        [Fact]
        public void PdfGrafometricaStampsTheSignatureOnTheLastPage()
        {
            string signed = listener.FirmaPdfGrafometrica(new signdata { who = "Mario Rossi", why = "consenso", testo = Convert.ToBase64String(TwoPagePdf()) });

            PdfDocument document = PdfReader.Open(new MemoryStream(Convert.FromBase64String(signed)), PdfDocumentOpenMode.Import);
            Assert.Equal(2, document.PageCount);
            Assert.False(HasImage(document.Pages[0]));
            Assert.True(HasImage(document.Pages[1]));
        }

        [Fact]
        public void SmartcardCertificateSignsThePdfDetached()
        {
            X509Certificate2 certificate = new X509Certificate2(Path.Combine("Data", "firma-test.pfx"), "talneren", X509KeyStorageFlags.Exportable);

            byte[] signed = Convert.FromBase64String(listener.SignPdfWithThisCert(certificate, TwoPagePdf()));

            string text = Encoding.GetEncoding("ISO-8859-1").GetString(signed);
            // /ByteRange holds two offset and length pairs that skip the hex /Contents. For
            // example, [0 100 200 50] joins bytes 0 to 99 with bytes 200 to 249.
            int[] range = Regex.Match(text, @"/ByteRange\s*\[\s*(\d+)\s+(\d+)\s+(\d+)\s+(\d+)\s*\]").Groups.Cast<Group>().Skip(1).Select(g => int.Parse(g.Value)).ToArray();
            byte[] content = signed.Skip(range[0]).Take(range[1]).Concat(signed.Skip(range[2]).Take(range[3])).ToArray();
            string contents = Regex.Match(text, @"/Contents\s*<([0-9A-Fa-f]+)>").Groups[1].Value;
            // Each pair of hex digits becomes one byte of the PKCS#7 blob.
            byte[] pkcs7 = Enumerable.Range(0, contents.Length / 2).Select(i => Convert.ToByte(contents.Substring(2 * i, 2), 16)).ToArray();
            // Passing true marks the content as detached, so the signature is checked against the
            // ByteRange bytes given here.
            SignedCms cms = new SignedCms(new ContentInfo(content), true);
            cms.Decode(pkcs7);
            // Passing true verifies only the signature value and skips certificate chain
            // validation.
            cms.CheckSignature(true);
            Assert.Equal(certificate.Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);
            Assert.Contains("/adbe.pkcs7.detached", text);
            Assert.Contains("(Convalida documento)", text);
        }
    }
}
