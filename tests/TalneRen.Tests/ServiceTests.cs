/*
 * Checks two paths. In the WCF path, ServiceHoster is given the dispenser and printer and
 * WCFService.CommandSend answers from them. The policy server's answers are checked over a real
 * TCP connection.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace TalneRen.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void WcfCommandSendDispatchesToTheHostedDispenser()
        {
            // WASHDURATION must answer the 4321 set here in Dispenser_WashDuration.
            Services.Use("Dispenser_emulate", true, "Dispenser_WashDuration", 4321);
            new ServiceHoster(Services.PickDispenser(), Services.PickPrinter());

            Result result = new WCFService().CommandSend(new Command { CommandName = "WASHDURATION", Paramenter = new List<string>() });
            Result printerActive = new WCFService().CommandSend(new Command { CommandName = "PRINTER_ACTIVE", Paramenter = new List<string>() });

            Assert.Null(result.ErrorMessage);
            Assert.Equal("4321", result.ResultValue);
            Assert.Equal("Double", result.ResultType);
            Assert.Equal("Boolean", printerActive.ResultType);
        }

        static byte[] AskPolicyServer(string request)
        {
            TcpClient client = null;
            // The policy task may not be listening yet, so the connect is retried every 100 ms and
            // the error is rethrown after 100 retries.
            for (int i = 0; client == null; i++)
            {
                try { client = new TcpClient("127.0.0.1", 943); }
                catch (SocketException) { if (i == 100) throw; System.Threading.Thread.Sleep(100); }
            }
            using (client)
            {
                client.ReceiveTimeout = 10000;
                byte[] bytes = Encoding.UTF8.GetBytes(request);
                client.GetStream().Write(bytes, 0, bytes.Length);
                // Ending the send side lets the server's read loop stop on a request shorter than
                // 22 bytes; CopyTo then reads until the server closes.
                client.Client.Shutdown(SocketShutdown.Send);
                MemoryStream answer = new MemoryStream();
                client.GetStream().CopyTo(answer);
                return answer.ToArray();
            }
        }

        [Fact]
        public void PolicyServerAnswersOnlyThePolicyFileRequest()
        {
            Services.Use();
            string policyFile = Path.GetFullPath("test-policy.xml");
            File.WriteAllText(policyFile, "<access-policy>test</access-policy>");
            PolicyServer server = new PolicyServer(policyFile);

            Assert.Equal(File.ReadAllBytes(policyFile), AskPolicyServer("<policy-file-request/>"));
            // The 21-byte request isn't the policy request, so the server closes without writing
            // and the answer is empty.
            Assert.Empty(AskPolicyServer("<other-file-request/>"));
            server.Stop();
            Assert.True(server.policyTask.Wait(5000));
        }
    }
}
