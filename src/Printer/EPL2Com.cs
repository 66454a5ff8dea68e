using System.IO.Ports;

namespace TalneRen.Printer
{
    // Prints the EPL2 label of EPL2win on the serial port Printer_port
    class EPL2Com : EPL2win
    {
        protected override void Send(string printerName, string commands)
        {
            // printerName is ignored; the port comes from Printer_port at 9600 baud 8N1 and is
            // closed after the write.
            using (SerialPort port = new SerialPort(Properties.Settings.Default.Printer_port, 9600, Parity.None, 8, StopBits.One))
            {
                port.WriteTimeout = 5000;
                port.Open();
                port.Write(commands);
            }
        }
    }
}
