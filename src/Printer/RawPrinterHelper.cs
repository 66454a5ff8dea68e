/*
 * Hands a string to the Windows spooler as one single-page document of data type RAW, so the bytes
 * reach the printer without being rendered. The winspool calls run in a fixed order: open the
 * printer, start the document, start the page, write, end the page, end the document. Any false
 * return becomes a Win32Exception carrying the error code kept through SetLastError. The finally
 * block frees the copied bytes and closes the printer handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace TalneRen.Printer
{
    // Sends raw data (EPL2 commands) to a Windows printer through winspool, as one RAW document
    class RawPrinterHelper
    {
        /// <summary>
        /// Laid out like the spooler's DOC_INFO_1, which is the structure that level 1 in
        /// StartDocPrinter expects; leaving pOutputFile null sends the job to the printer rather
        /// than to a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        public static void SendStringToPrinter(string printerName, string text)
        {
            IntPtr hPrinter;
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                throw new Win32Exception(Marshal.GetLastWin32Error(), "OpenPrinter " + printerName);
            // The text becomes bytes in the default encoding and is copied to unmanaged memory,
            // because WritePrinter takes a pointer and a byte count.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
            IntPtr pBytes = Marshal.AllocCoTaskMem(bytes.Length);
            Marshal.Copy(bytes, 0, pBytes, bytes.Length);
            try
            {
                int written;
                if (!StartDocPrinter(hPrinter, 1, new DOCINFOA() { pDocName = "TalneRen EPL2", pDataType = "RAW" }))
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "StartDocPrinter");
                if (!StartPagePrinter(hPrinter))
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "StartPagePrinter");
                // A partial write, where written is less than the byte count, also counts as a
                // failure.
                if (!WritePrinter(hPrinter, pBytes, bytes.Length, out written) || written != bytes.Length)
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "WritePrinter");
                // Because of the ||, EndDocPrinter is skipped when EndPagePrinter fails, and
                // either failure is reported as EndDocPrinter.
                if (!EndPagePrinter(hPrinter) || !EndDocPrinter(hPrinter))
                    throw new Win32Exception(Marshal.GetLastWin32Error(), "EndDocPrinter");
            }
            finally
            {
                Marshal.FreeCoTaskMem(pBytes);
                ClosePrinter(hPrinter);
            }
        }
    }
}
