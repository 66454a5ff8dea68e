/*
 * Prints the header and content as plain text on the Windows printer named in settings through
 * System.Drawing.Printing, drawing all of it in one call in Tahoma at Printer_fontsize. Print
 * builds the text and hooks a PrintPage handler that signals a ManualResetEvent when drawing ends
 * or fails, then calls PrintDocument.Print. Afterwards it waits up to 500 ms for that signal,
 * rethrows any error the handler recorded, and sleeps Printer_delayInMS.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;

namespace TalneRen.Printer
{
    class PlainWin : IPrinter
    {

        public void Log(string message)
        {
            TalneRen.Utils.Log(TalneRen.Properties.Settings.Default.Printer_logfile, message);
        }

        public Boolean IsActive()
        {
            if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - Execute IsActive");
            return true;
        }

        public void Print(string Header, string Content)
        {
            if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - execute print plain text to" + Properties.Settings.Default.Printer_WinName);

            if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - open printer " + Properties.Settings.Default.Printer_WinName);
            PrintDocument pd = new PrintDocument();

            try
            {

                pd.PrinterSettings.PrinterName = Properties.Settings.Default.Printer_WinName;
                // A printer name that does not match an installed printer fails here, before
                // anything is drawn.
                if (!pd.PrinterSettings.IsValid)
                {
                    if (Properties.Settings.Default.Printer_loglevel > 0) Log("Printer - error in printer setting for printer: " + Properties.Settings.Default.Printer_WinName);
                    throw new Exception("Printer - error in printer setting for printer: " + Properties.Settings.Default.Printer_WinName);
                }

                Font printFont = new Font("Tahoma", Properties.Settings.Default.Printer_fontsize);
                // Set by the page handler on both success and failure, so the wait below can tell
                // a finished page from no page at all.
                ManualResetEvent mre = new ManualResetEvent(false);

                //Formatting output
                StringWriter sw = new StringWriter();
                sw.WriteLine(Header);

                //formatting content output
                Content = Content.Replace("\r\n", "\n");
                Content = Content.Replace("\r", "\n");
                // Line endings are normalized so each line is written with the writer's own
                // newline.
                foreach (String s in Content.Split('\n').ToList()) sw.WriteLine(s);
                
                //parameters for the print event
                string content = sw.ToString();
                string retMessage = null;

                // Errors inside the handler are stored in retMessage instead of thrown, so Print
                // itself can rethrow them after the wait.
                pd.PrintPage += delegate(object s, PrintPageEventArgs e)
                {
                    //body print event
                    float linesPerPage = 0;
                    float yPos = 0;
                    int count = 0;
                    float leftMargin = 0;
                    float topMargin = 10;

                    try
                    {

                        linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);
                        // count stays 0, so yPos is always the 10-unit top margin.
                        yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                        // The whole text is drawn from the top-left in one call, and HasMorePages
                        // false ends the job after this single page.
                        e.Graphics.DrawString(content, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                        e.HasMorePages = false;

                        mre.Set();
                    }
                    catch (Exception ex)
                    {
                        retMessage = ex.Message;
                        mre.Set();
                    }
                };
                pd.Print();

                // If the handler has not signalled within 500 ms, a timeout is logged and thrown.
                if (!mre.WaitOne(500, true))
                {
                    if (Properties.Settings.Default.Printer_loglevel > 0) Log("Printer - timeout on printer " + Properties.Settings.Default.Printer_WinName);
                    throw new Exception("Printer - timeout on printer " + Properties.Settings.Default.Printer_WinName);
                }
                // Surfaces an error caught inside the page handler.
                if (retMessage != null) throw new Exception(retMessage);
  
                if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - wait for " + Properties.Settings.Default.Printer_delayInMS + "ms");  
                Thread.Sleep(Properties.Settings.Default.Printer_delayInMS);

                if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - Execute Print plain text with Header:" + Header + " and Content" + Content + "Completed");    

            }
            catch (Exception e)
            {
                // Every failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(e.Message);
            }
            finally
            {
                // Releases the PrintDocument whether printing succeeded or threw.
                pd.Dispose();
            }

        }
    }
}
