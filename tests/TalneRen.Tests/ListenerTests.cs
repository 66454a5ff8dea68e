/*
 * Sends each command over TCP to a Listener on port 4510, which drives the dispenser emulator and
 * the raw EPL2 printer named EPL2. Each test checks the Result fields that come back.
 */
using System.Net.Sockets;
using TalneRen.Dispenser;
using Xunit;

namespace TalneRen.Tests
{
    public class ListenerTests
    {
        public ListenerTests()
        {
            Services.UseListener(4510, "Dispenser_emulate", true, "Dispenser_id", "d1", "Dispenser_Nome", "banco", "Printer_port", "USB", "Printer_SendRaw", true, "Printer_WinName", "EPL2");
        }

        /// <summary>
        /// Each row gives the command, one parameter, and the value and .NET type name expected
        /// back; an empty string is still sent as one parameter.
        /// </summary>
        [Theory]
        [InlineData("SUPPLYDURATION", "2", "3000", "Double")]
        [InlineData("CLEANUPDURATION", "1", "2000", "Double")]
        [InlineData("PRIMEDURATION", "", "1000", "Double")]
        [InlineData("WASHDURATION", "", "12000", "Double")]
        [InlineData("PRIME", "", "True", "Boolean")]
        [InlineData("WASH", "", "True", "Boolean")]
        public void DispenserCommandsAnswerValueAndTypeOfTheDispenser(string command, string parameter, string value, string type)
        {
            Result result = Services.Send(command, parameter);

            Assert.Null(result.ErrorMessage);
            Assert.Equal(value, result.ResultValue);
            Assert.Equal(type, result.ResultType);
            // d1 and banco come from Dispenser_id and Dispenser_Nome.
            Assert.Equal("d1#banco#0", result.IdDevice);
        }

        [Fact]
        public void SupplyAndCleanUpAnswerTheQuantityAsQtaErrorXml()
        {
            Result supply = Services.Send("SUPPLY", "0.25");
            Result cleanup = Services.Send("CLEANUP", "3");

            Assert.Equal("QtaError", supply.ResultType);
            QtaError supplied = QtaError.FromString(supply.ResultValue);
            Assert.Null(supplied.Error);
            Assert.Equal(0.25, supplied.qta);
            Assert.Equal(3, QtaError.FromString(cleanup.ResultValue).qta);
        }

        [Fact]
        public void ReadSensorAnswersABoolean()
        {
            Result result = Services.Send("READSENSOR", "1");

            Assert.Null(result.ErrorMessage);
            Assert.Contains(result.ResultValue, new[] { "True", "False" });
            Assert.Equal("Boolean", result.ResultType);
        }

        [Fact]
        public void PrinterActiveAnswersThePrinterDevice()
        {
            Result result = Services.Send("PRINTER_ACTIVE");

            Assert.Equal("True", result.ResultValue);
            Assert.Equal("Boolean", result.ResultType);
            // USB, True and EPL2 are Printer_port, Printer_SendRaw and Printer_WinName.
            Assert.Equal("USB#True#EPL2", result.IdDevice);
        }

        [Fact]
        public void AClientThatResetsItsConnectionLeavesTheListenerServing()
        {
            TcpClient client = new TcpClient("127.0.0.1", 4510);
            // Linger on with a zero timeout makes Close reset the connection instead of closing it
            // gracefully; the command after it shows the Listener still answers.
            client.LingerState = new LingerOption(true, 0);
            client.Close();

            Assert.Equal("1000", Services.Send("PRIMEDURATION").ResultValue);
        }

        [Fact]
        public void StopEndsTheListenerWhileNoClientConnects()
        {
            // A port of its own, set before new Listener reads it, so this Listener doesn't clash
            // with the shared one on 4510.
            Services.Set("ClientService_listenPort", 4514);
            Listener listener = new Listener(Services.PickDispenser(), Services.PickPrinter());

            listener.Stop();

            // The listener task must end within 5 s of Stop, even though no client ever connected.
            Assert.True(listener.listenerTask.Wait(5000));
        }

        [Fact]
        public void UnknownCommandIsUnrecognized()
        {
            Result result = Services.Send("DANCE", "1");

            Assert.Equal("unrecognized command", result.ErrorMessage);
            Assert.Null(result.ResultValue);
        }
    }
}
