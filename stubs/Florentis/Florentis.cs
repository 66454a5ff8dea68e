// Stand-in for Florentis, the Wacom signature pad SDK: a device that can't be had here.
// Capture takes the signature of who/why at once, with no pad and nobody signing;
// RenderBitmap draws the signer's name in the ink colour as an image of the size asked.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Florentis
{
    public enum DynamicCaptureResult
    {
        DynCaptOK,
    }

    [Flags]
    public enum RBFlags
    {
    }

    public class SigCtl
    {
        public object Signature { get; set; }
    }

    public class SigObj
    {
        private readonly string who;

        public SigObj(string who)
        {
            this.who = who;
        }

        public object RenderBitmap(object outputFilename, int width, int height, string mimeType, float inkWidth, int inkColor, int backgroundColor, int paddingX, int paddingY, RBFlags flags)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (Brush ink = new SolidBrush(Color.FromArgb(255, Color.FromArgb(inkColor))))
            using (MemoryStream png = new MemoryStream())
            {
                graphics.Clear(Color.FromArgb(255, Color.FromArgb(backgroundColor)));
                graphics.DrawString(who ?? "", font, ink, new RectangleF(paddingX, paddingY, width - 2 * paddingX, height - 2 * paddingY));
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }

    public class DynamicCapture
    {
        public DynamicCaptureResult Capture(SigCtl ctl, string who, string why, object extraData, object key = null)
        {
            ctl.Signature = new SigObj(who);
            return DynamicCaptureResult.DynCaptOK;
        }
    }
}
