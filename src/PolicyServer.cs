/*
 * Runs one background task that accepts TCP clients one at a time on the configured address. For
 * each client it reads no more bytes than the policy request holds and writes the whole policy
 * file back only when those bytes match the request exactly. The constructor starts the task, so
 * no other call is needed. Stop only clears a flag that the accept loop polls, and policyTask
 * completes once the loop sees it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace TalneRen
{
    // Silverlight socket policy server: answers "<policy-file-request/>" on TCP port 943 with the client access policy file
    public class PolicyServer
    {
        private const string PolicyRequest = "<policy-file-request/>";
        private Boolean Continue = true;
        public Task policyTask = null;

        public PolicyServer(string policyFilePath)
        {
            policyTask = new Task(() => {
                TcpListener listener = new TcpListener(new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.ClientService_IpAddress), 943));
                try
                {
                    listener.Start();
                    if (Properties.Settings.Default.ClientService_loglevel > 2) log("PolicyServer - start");
                    // Pending is polled instead of blocking in AcceptTcpClient, so a Stop is
                    // noticed within about 10 ms even when no client ever connects.
                    while (this.Continue)
                    {
                        while (this.Continue && !listener.Pending()) System.Threading.Thread.Sleep(10);
                        if (!this.Continue) break;
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            try
                            {
                                // A client that sends nothing makes Read throw after 5 s; the
                                // inner catch logs it and the loop goes on to the next client.
                                client.ReceiveTimeout = 5000;
                                NetworkStream stream = client.GetStream();
                                // The ASCII request is 22 bytes. Reading stops at 22 bytes or when
                                // the client ends its side, so a shorter request such as the
                                // 21-byte <other-file-request/> is compared as it is and fails.
                                byte[] request = new byte[PolicyRequest.Length];
                                int readed = 0, count = 0;
                                while (readed < request.Length && (count = stream.Read(request, readed, request.Length - readed)) > 0)
                                    readed += count;
                                string received = Encoding.UTF8.GetString(request, 0, readed);
                                if (received == PolicyRequest)
                                {
                                    // The file is read again on each request, so a change to it is
                                    // served without a restart.
                                    byte[] policy = File.ReadAllBytes(policyFilePath);
                                    stream.Write(policy, 0, policy.Length);
                                    if (Properties.Settings.Default.ClientService_loglevel > 1) log("PolicyServer - policy file sent to " + client.Client.RemoteEndPoint);
                                }
                                else if (Properties.Settings.Default.ClientService_loglevel > 0) log("PolicyServer - unrecognized request: " + received);
                            }
                            catch (Exception e1)
                            {
                                if (Properties.Settings.Default.ClientService_loglevel > 0) log("PolicyServer - Error: " + e1.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Reached when the listener itself fails, for example when port 943 can't be
                    // bound; the task then ends.
                    if (Properties.Settings.Default.ClientService_loglevel > 0) log("PolicyServer - Error: " + e.Message);
                }
                finally
                {
                    listener.Stop();
                }
            });
            policyTask.Start();
        }

        public void Stop()
        {
            Continue = false;
        }

        private void log(string message)
        {
            Utils.Log(Properties.Settings.Default.PolicyService_logfile, message);
        }
    }
}
