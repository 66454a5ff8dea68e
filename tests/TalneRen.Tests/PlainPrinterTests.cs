/*
 * Prints through PlainWin to a CUPS queue whose cups-pdf backend writes PDFs into the PDF folder
 * of the user's home. The test then reads the text back out of the PDF with pdftotext.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace TalneRen.Tests
{
    // PlainWin prints through System.Drawing, which Mono hands to CUPS: tests/prepare.sh makes the cups-pdf queue
    public class PlainPrinterTests
    {
        const string Queue = "TalneRenPDF";
        static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        public PlainPrinterTests()
        {
            Services.UseListener(4513, "Dispenser_emulate", true, "Printer_port", "USB", "Printer_SendRaw", false, "Printer_WinName", Queue);
        }

        static string[] Pdfs()
        {
            // Returns an empty list while cups-pdf hasn't made the folder yet.
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        static string PdfText(string pdf)
        {
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Standard output is read to the end before WaitForExit, so a large output can't fill
            // the pipe and stall both processes.
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        [Fact]
        public void PrintLeavesAPageWithHeaderAndRows()
        {
            DateTime before = DateTime.Now; // cups-pdf names the file after the job, and may write over an older one

            Result result = Services.Send("PRINT", "Etichetta Prova", "Prima riga\r\nSeconda riga");

            Assert.Null(result.ErrorMessage);
            Assert.Equal("True", result.ResultValue);
            string pdf = null;
            // Polls for up to 300 × 100 ms, 30 s in all, for a non-empty PDF written after the job
            // was sent, since CUPS prints after Send has returned.
            for (int i = 0; i < 300 && pdf == null; i++, Thread.Sleep(100))
                pdf = Pdfs().FirstOrDefault(f => File.GetLastWriteTime(f) > before && new FileInfo(f).Length > 0);
            Assert.NotNull(pdf);
            // Gives cups-pdf time to finish writing a file that is already non-empty.
            Thread.Sleep(500);
            string text = PdfText(pdf);
            Assert.Contains("Etichetta Prova", text);
            Assert.Contains("Prima riga", text);
            Assert.Contains("Seconda riga", text);
        }

        [Fact]
        public void PrintToAMissingQueueAnswersAnError()
        {
            // A queue that doesn't exist must give an error and no value.
            Services.Set("Printer_WinName", "NoSuchQueue");

            Result result = Services.Send("PRINT", "Etichetta", "riga");

            Assert.NotNull(result.ErrorMessage);
            Assert.Null(result.ResultValue);
        }
    }
}
