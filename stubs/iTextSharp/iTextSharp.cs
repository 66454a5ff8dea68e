// Stand-in for iTextSharp (not served here): only the members that webSocketListener calls.
// Reading, stamping an image and the detached signature are handed on to PDFsharp 6.2.4;
// RenderingMode has only the one value that the caller names, and PDFsharp's default appearance draws it.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;

namespace iTextSharp.text
{
    public class Rectangle
    {
        public Rectangle(float urx, float ury)
        {
            Width = urx;
            Height = ury;
        }

        public float Width { get; }
        public float Height { get; }
    }

    public class Image
    {
        internal byte[] Bytes;
        internal float AbsoluteX, AbsoluteY;

        public static Image GetInstance(byte[] imgb)
        {
            return new Image { Bytes = imgb };
        }

        // position of the lower left corner, in points from the lower left corner of the page
        public void SetAbsolutePosition(float absoluteX, float absoluteY)
        {
            AbsoluteX = absoluteX;
            AbsoluteY = absoluteY;
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal readonly PdfDocument Document;

        public PdfReader(byte[] pdfIn)
        {
            Document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(pdfIn), PdfDocumentOpenMode.Modify);
        }

        public int NumberOfPages => Document.PageCount;

        public void Close()
        {
        }
    }

    public class PdfContentByte
    {
        private readonly PdfPage page;

        internal PdfContentByte(PdfPage page)
        {
            this.page = page;
        }

        // draws the image at its pixel size in points, as iText does for an image without resolution
        public void AddImage(Image image)
        {
            using (XImage ximage = XImage.FromStream(new MemoryStream(image.Bytes)))
            using (XGraphics graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                double top = page.Height.Point - image.AbsoluteY - ximage.PixelHeight;
                graphics.DrawImage(ximage, image.AbsoluteX, top, ximage.PixelWidth, ximage.PixelHeight);
            }
        }
    }

    public class PdfSignatureAppearance
    {
        public enum RenderingMode
        {
            DESCRIPTION,
        }

        internal PdfDocument Document;
        internal XRect Rectangle;
        internal int PageIndex;

        public string Reason { get; set; }

        public RenderingMode SignatureRenderingMode { get; set; }

        public void SetVisibleSignature(Rectangle pageRect, int page, string fieldName)
        {
            Rectangle = new XRect(0, 0, pageRect.Width, pageRect.Height);
            PageIndex = page - 1;
        }
    }

    // Writes the changed document to the output stream when disposed
    public class PdfStamper : IDisposable
    {
        private readonly PdfReader reader;
        private readonly Stream os;

        public PdfStamper(PdfReader reader, Stream os)
        {
            this.reader = reader;
            this.os = os;
        }

        public static PdfStamper CreateSignature(PdfReader reader, Stream os, char pdfVersion)
        {
            return new PdfStamper(reader, os) { SignatureAppearance = new PdfSignatureAppearance { Document = reader.Document } };
        }

        public PdfSignatureAppearance SignatureAppearance { get; private set; }

        public PdfContentByte GetOverContent(int pageNum)
        {
            return new PdfContentByte(reader.Document.Pages[pageNum - 1]);
        }

        public void Dispose()
        {
            reader.Document.Save(os, false);
        }
    }
}

namespace iTextSharp.text.pdf.security
{
    public enum CryptoStandard
    {
        CMS,
        CADES,
    }

    public interface IExternalSignature
    {
        X509Certificate2 Certificate { get; }
        string GetHashAlgorithm();
    }

    public class X509Certificate2Signature : IExternalSignature
    {
        private readonly string hashAlgorithm;

        public X509Certificate2Signature(X509Certificate2 certificate, string hashAlgorithm)
        {
            Certificate = certificate;
            this.hashAlgorithm = hashAlgorithm.Replace("-", "").ToUpperInvariant();
        }

        public X509Certificate2 Certificate { get; }

        public string GetHashAlgorithm()
        {
            return hashAlgorithm;
        }
    }

    public static class MakeSignature
    {
        // signs the document of the appearance when its PdfStamper is disposed, with a PKCS#7 detached signature
        // made by PDFsharp from the certificate of externalSignature (chain, crl, ocsp and tsa are not used)
        public static void SignDetached(PdfSignatureAppearance sap, IExternalSignature externalSignature, IEnumerable chain,
            object crlList, object ocspClient, object tsaClient, int estimatedSize, CryptoStandard sigtype)
        {
            // the appearance's text: Windows' fonts, elsewhere the Segoe WP fonts that PDFsharp ships
            GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            PdfMessageDigestType digest = (PdfMessageDigestType)Enum.Parse(typeof(PdfMessageDigestType), externalSignature.GetHashAlgorithm());
            DigitalSignatureHandler.ForDocument(sap.Document, new PdfSharpDefaultSigner(externalSignature.Certificate, digest, null),
                new DigitalSignatureOptions { Reason = sap.Reason, Rectangle = sap.Rectangle, PageIndex = sap.PageIndex });
        }
    }
}
