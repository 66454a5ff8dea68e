/*
 * Prints a header and multi-line content as a label by building an EPL2 command script as text and
 * sending it raw to the Windows printer named in settings. Print writes a fixed setup block, an
 * optional reverse-printed header, one text row per content line and a print command. It then
 * hands the script to Send and waits Printer_delayInMS. Send is virtual so the transport can be
 * replaced, while AddRow formats each text command.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;

namespace TalneRen.Printer
{
    class EPL2win : IPrinter
    {
        public void Log(string message)
        {
            TalneRen.Utils.Log(TalneRen.Properties.Settings.Default.Printer_logfile, message);
        }

        /// <summary>
        /// Always returns true without contacting the printer.
        /// </summary>
        public Boolean IsActive()
        {
            if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - Execute IsActive");
            return true;
        }

        public void Print(string Header, string Content)
        {

            String printerName = Properties.Settings.Default.Printer_WinName;

            if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - construction command for the printer " + Properties.Settings.Default.Printer_WinName);
            

            try
            {

                System.IO.StringWriter sw = new System.IO.StringWriter();

                if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - send configuration command");    

                // Fixed setup lines sent unchanged before every label; the final N starts a new
                // label image before the text rows are added.
                sw.WriteLine("");
                sw.WriteLine("O");
                sw.WriteLine("Q424,B28+18");
                sw.WriteLine("q479");
                sw.WriteLine("S2");
                sw.WriteLine("D10");
                sw.WriteLine("ZB");
                sw.WriteLine("JF");
                sw.WriteLine("I8,A,039");
                sw.WriteLine("");
                sw.WriteLine("N");

                //Header
                int hpos = 106;
                // The local hpos is passed as AddRow's vertical position; content rows start at
                // 106+21=127 without a header or 106+32=138 with one, and each following row is 25
                // lower.
                int vpos = 25;
                int fontHeight = 32;
                int qtaY = 21;

                // A null or empty header prints no header rows; otherwise it is cut to 46
                // characters and printed reversed at the top.
                if ((Header != null) && (Header != ""))
                {
                    if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - send header " + (Header.Length > 46 ? Header.Substring(0,46) : Header));
                    sw.WriteLine(AddRow((Header.Length > 46 ? Header.Substring(0,46) : Header), 16, hpos, 0, 1, 1, 2, "R"));
                    sw.WriteLine(AddRow("", 348, hpos, 0, 1, 1, 2, "N"));
                    qtaY = fontHeight;
                }

                //formatting content output
                Content = Content.Replace("\r\n", "\n");
                // CRLF and lone CR are turned into LF so every line break splits the same way; a
                // trailing break still yields one extra empty row.
                Content = Content.Replace("\r", "\n");
                foreach (String s in Content.Split('\n').ToList())
                {
                    if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - send row " + s);
                    // Each line is cut to 46 characters; longer text is dropped rather than
                    // wrapped.
                    sw.WriteLine(AddRow((s.Length > 46 ? s.Substring(0,46) : s), 16, (hpos + qtaY), 0, 1, 1, 2, "N"));
                    qtaY += vpos;
                }

                if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - setting print command ");    
                // Ends the script with one copy of the label.
                sw.WriteLine("P1");

                if (Properties.Settings.Default.Printer_loglevel > 2) Log("Printer - send command to the printer");
            
                try
                {
                    // Errors from Send are rethrown with the printer name, then wrapped again by
                    // the outer catch, so callers see both prefixes.
                    Send(printerName, sw.ToString());
                }
                catch (Exception e2)
                {
                    if (Properties.Settings.Default.Printer_loglevel > 0) Log("Printer - Error in configuration of port " + Properties.Settings.Default.Printer_port);
                    throw new Exception("Printer - send raw commands to " + printerName +", error: " + e2.Message);
                }

            }
            catch (Exception e)
            {
                if (Properties.Settings.Default.Printer_loglevel > 0) Log("Printer - Error end data to serial port " + Properties.Settings.Default.Printer_port);
                throw new Exception("Printer - Error end data to serial port " + Properties.Settings.Default.Printer_port + ", error: " + e.Message);
            }

            if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - wait for " + Properties.Settings.Default.Printer_delayInMS + "ms");  
            // Runs only after a successful send, since any failure above has already thrown.
            Thread.Sleep(Properties.Settings.Default.Printer_delayInMS);

            if (Properties.Settings.Default.Printer_loglevel > 1) Log("Printer - Execute Print with Header:" +  Header + " and Content" + Content + "Completed");  

        }

        /// <summary>
        /// Passes the whole script to the named Windows printer as raw text.
        /// </summary>
        protected virtual void Send(string printerName, string commands)
        {
            RawPrinterHelper.SendStringToPrinter(printerName, commands);
        }

        /*
         * hpos = spostamento laterale, più alto il valore più a destra ci spostiamo
         * vpos = spostamento verticale, più alto più basso ci spostiamo, non tutti hanno gli stessi spostamenti stampate su carta 
         *        termica bianca con carta termica rosa ci sono degli scalini dovuti jontamente alle righe e alla pellicola rosa
         * rot =
         *     0 = nessuna rotazione
         *     1 = rotazione 90 oraria
         *     2 = rotazione 180
         *     3 = rotazione 90 anti-oraria
         * font = 1 4C condensed; 2 12C condensed; 3 18C condensed; 4 14C; 5 32C 
         * hmul = moltiplicatore orizzontale
         * vmul = moltiplicatore verticale
         * Reverse = R per stampa in negativo, N per stampa normale
         */
        private String AddRow( String text, int hpos = 8, int vpos = 116, int rot = 0, int font = 1, int hmul = 1, int vmul = 2, String Reverse = "N")
        {
            // Backslashes are doubled before quotes are escaped, so the escape backslashes added
            // for quotes are not doubled again; e.g. a"b\c with hpos 16 and vpos 106 becomes
            // A16,106,0,1,1,2,N,"a\"b\\c".
            return "A" + hpos + "," + vpos + "," + rot + "," + font + "," + hmul  +"," + vmul + "," + Reverse +",\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

    }
}
