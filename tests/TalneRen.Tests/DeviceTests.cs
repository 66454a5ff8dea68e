/*
 * Sends commands through Listeners on their own ports: DispenserAlnora on 4511 and the raw EPL2
 * printer on 4512. Keeping the ports apart means each class keeps the dispenser and printer its
 * Listener was first made with.
 */
using System.IO;
using TalneRen.Dispenser;
using Xunit;

namespace TalneRen.Tests
{
    public class AlnoraDispenserTests
    {
        public AlnoraDispenserTests()
        {
            // stubs/Alnora: a tank of 5000 steps, full each time the port is opened (each command, with Dispenser_InitOnAllCall)
            Services.UseListener(4511, "Dispenser_emulate", false, "Dispenser_type", 0, "Dispenser_Connection", "COM1",
                "Dispenser_Coeff", 100.0, "Dispenser_InitOnAllCall", true, "MaxCleanup", 2.0);
        }

        [Fact]
        public void SupplyDeliversWhatWasAskedOrWhatTheTankHeld()
        {
            // Dispenser_InitOnAllCall refills the tank for each command, so the second request
            // finds a full tank. Asking 60 is more than the tank holds, so the answer carries the
            // delivered 50 together with an error text.
            QtaError delivered = QtaError.FromString(Services.Send("SUPPLY", "12.5").ResultValue);
            QtaError emptied = QtaError.FromString(Services.Send("SUPPLY", "60").ResultValue);

            Assert.Null(delivered.Error);
            Assert.Equal(12.5, delivered.qta);
            Assert.Contains("codice d'errore 5", emptied.Error);
            Assert.Equal(50, emptied.qta);
        }

        [Fact]
        public void CleanUpIsHeldToMaxCleanup()
        {
            // 30 is asked, but MaxCleanup is 2, so only 2 is cleaned and no error is reported.
            QtaError cleaned = QtaError.FromString(Services.Send("CLEANUP", "30").ResultValue);

            Assert.Null(cleaned.Error);
            Assert.Equal(2, cleaned.qta);
        }

        [Fact]
        public void ReadSensorOfAnUnknownSensorAnswersAnError()
        {
            Result known = Services.Send("READSENSOR", "1");
            // The driver doesn't know sensor 9, so the answer has no value and an error message
            // naming ReadSensor.
            Result unknown = Services.Send("READSENSOR", "9");

            Assert.Equal("True", known.ResultValue);
            Assert.Null(unknown.ResultValue);
            Assert.Contains("ReadSensor", unknown.ErrorMessage);
        }

        [Fact]
        public void ADispenserOnTheNetworkIsInitedUntilDeInit()
        {
            // A host name rather than a COM port; PickDispenser makes a new object, apart from the
            // one the Listener holds.
            Services.Set("Dispenser_Connection", "dispenser.local");
            IDispenser dispenser = Services.PickDispenser();

            dispenser.Init();
            Assert.True(dispenser.IsInited());
            dispenser.DeInit();
            Assert.False(dispenser.IsInited());
        }
    }

    public class Epl2PrinterTests
    {
        public Epl2PrinterTests()
        {
            // stubs/winspool writes each RAW document to a file named after the printer
            Services.UseListener(4512, "Dispenser_emulate", true, "Printer_port", "USB", "Printer_SendRaw", true, "Printer_WinName", "EPL2TEST");
        }

        [Fact]
        public void PrintSendsTheEpl2LabelToThePrinter()
        {
            // Removes the earlier job's file so the lines read below come only from this print;
            // File.Delete doesn't throw when the file is missing.
            File.Delete("EPL2TEST");

            Result result = Services.Send("PRINT", "Farmacia", "riga uno\r\n" + new string('x', 50));

            Assert.Null(result.ErrorMessage);
            string[] label = File.ReadAllText("EPL2TEST").TrimEnd().Split('\n');
            Assert.Equal("A16,106,0,1,1,2,R,\"Farmacia\"", label[11].TrimEnd());
            Assert.Equal("A16,138,0,1,1,2,N,\"riga uno\"", label[13].TrimEnd());
            // The 50-character row is printed with only its first 46 characters.
            Assert.Equal("A16,163,0,1,1,2,N,\"" + new string('x', 46) + "\"", label[14].TrimEnd());
            Assert.Equal("P1", label[label.Length - 1].TrimEnd());
        }

        [Fact]
        public void PrintToAPrinterThatCannotOpenAnswersAnError()
        {
            // An empty printer name makes the raw send fail, so the error comes back in
            // ErrorMessage with no ResultValue.
            Services.Set("Printer_WinName", "");

            Result result = Services.Send("PRINT", "Farmacia", "riga");

            Assert.Contains("send raw commands", result.ErrorMessage);
            Assert.Null(result.ResultValue);
        }
    }
}
