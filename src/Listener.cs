/*
 * Runs a TCP server on a background task that serves one connection at a time. For each connection
 * it reads one XML-serialized Command, dispatches it by CommandName to the dispenser, the printer
 * or a signature-pad capture, and writes back an XML-serialized Result before closing the
 * connection. The constructor binds the socket from application settings and starts the task at
 * once. Stop only clears a flag that the accept loop polls, and the task's finally block then
 * stops the socket. A command that cannot be deserialized, or whose name matches no case, still
 * gets a Result whose ErrorMessage is "unrecognized command".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using TalneRen.Dispenser;
using TalneRen.Printer;
using System.Security.Cryptography;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TalneRen
{
    public class Listener
    {
        /// <summary>
        /// Loop flag read by the background task and cleared by Stop; once it is false the task
        /// exits after at most one 10 ms poll, or after it finishes the connection it is serving.
        /// </summary>
        private Boolean Continue = true;
        /// <summary>
        /// Stays null when building, binding or starting the socket throws, for example when the
        /// port is already in use, so callers can tell that no server is running.
        /// </summary>
        public Task listenerTask = null;

        /// <summary>
        /// Everything happens here: the socket is started on the caller's thread, and the
        /// per-connection work runs inside the task started at the end.
        /// </summary>
        public Listener(IDispenser dispenser, IPrinter printer)
        {
            try
            {
                // Address and port come from settings; a malformed address makes IPAddress.Parse
                // throw, which lands in the outer catch and leaves listenerTask null.
                TcpListener listener = new TcpListener(new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.ClientService_IpAddress), Properties.Settings.Default.ClientService_listenPort));
                if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - start");
                // Binding happens here, before any task exists, so a port conflict is reported by
                // the constructor's catch rather than inside the task.
                listener.Start();
                // The task is only created here; it does not run until Start is called after its
                // body is defined.
                listenerTask = new Task(() => {
                    try
                    {
                        // Each iteration serves one connection, and the try inside the loop means
                        // a failure with one client is logged while the loop goes on to the next.
                        while (this.Continue)
                        try
                        {
                            if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - wait connection");
                            while (this.Continue && !listener.Pending()) System.Threading.Thread.Sleep(10);
                            // Pending is polled every 10 ms instead of blocking in
                            // AcceptTcpClient, so Stop takes effect even when no client ever
                            // connects.
                            if (!this.Continue) break;
                            if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - connected");
                            // Only called once Pending is true, so the accept does not block here.
                            TcpClient listenClient = listener.AcceptTcpClient();
                            if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - create serializer");
                            // Both serializers are rebuilt for every connection.
                            XmlSerializer xmlSerializerCommand = new XmlSerializer(typeof(Command));
                            XmlSerializer xmlSerializerResult = new XmlSerializer(typeof(Result));
                            // Fallback when deserialization fails: its name matches no case, so
                            // the reply keeps the default error, and its empty parameter list lets
                            // the dispatch log line join the parameters.
                            Command receivedCommand = new Command { CommandName = "Unrecognized", Paramenter = new List<string>() };

                            if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - read stream into string");
                            // The command text is whatever a single Read returns, at most
                            // ReceiveBufferSize bytes, decoded as UTF-8.
                            byte[] readBuffer = new byte[listenClient.ReceiveBufferSize];
                            int readed = listenClient.GetStream().Read(readBuffer, 0, readBuffer.Length);
                            string receivedXML = System.Text.Encoding.UTF8.GetString(readBuffer, 0, readed);
                            if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - Deserialize received Command");
                            try
                            {
                                // On failure the raw XML and the exception message are logged and
                                // the fallback command above is kept.
                                receivedCommand = xmlSerializerCommand.Deserialize(new StringReader(receivedXML)) as Command;
                            }
                            catch (Exception e2)
                            {
                                log("Listener - Error on deserializing received command (" + receivedXML + ") :" + e2.Message);
                            }

                            // Default reply, overwritten by every case that completes; an
                            // unmatched name sends this error back unchanged.
                            Result result = new Result { ErrorMessage = "unrecognized command" };

                            // Logged only above level 1, while the per-step trace lines need level
                            // 3.
                            if (Properties.Settings.Default.ClientService_loglevel > 1) log("Listener - Dispatch received Command: " + receivedCommand.CommandName + " with parameter: " + string.Join(", ", receivedCommand.Paramenter.Select(s => s.ToString()).ToArray()));

                            Func<int, double> toDouble = new Func<int, double>((index) => {
                                double result1 = 0;
                                if (receivedCommand == null || receivedCommand.Paramenter == null || receivedCommand.Paramenter.Count <= index || !Double.TryParse(receivedCommand.Paramenter[index], out result1)) return 0;
                                return result1;
                            });

                            Func<int, int> toInt = new Func<int, int>((index) => {
                                int result1 = 0;
                                if (receivedCommand == null || receivedCommand.Paramenter == null || receivedCommand.Paramenter.Count <= index || !Int32.TryParse(receivedCommand.Paramenter[index], out result1)) return 0;
                                return result1;
                            });

                            // Initializes only when the dispenser reports it is not yet
                            // initialized, so repeated commands do not re-run Init.
                            Action InitDispenser = new Action(() => { if (!dispenser.IsInited()) dispenser.Init(); });
                            // Releases the dispenser only when Dispenser_InitOnAllCall is set;
                            // otherwise it stays initialized between commands and later calls skip
                            // Init.
                            Action DeinitDispenser = new Action(() => { if (dispenser.IsInited() && Properties.Settings.Default.Dispenser_InitOnAllCall) dispenser.DeInit(); });

                            try
                            {
                                // Names are matched exactly and case-sensitively; any other name
                                // leaves the default error in result.
                                switch (receivedCommand.CommandName)
                                {

                                    case "READSENSOR":
                                        // Dispenser replies identify the device as id#name#type
                                        // built from settings.
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        InitDispenser();
                                        // The sensor index is the first parameter, 0 if it is
                                        // absent or not an integer.
                                        bool resSensor = dispenser.ReadSensor(toInt(0));
                                        result.ResultValue = resSensor.ToString();
                                        result.ResultType = resSensor.GetType().Name;
                                        result.ErrorMessage = null;
                                        DeinitDispenser();

                                        break;

                                    case "SUPPLYDURATION":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        // Duration queries call the dispenser without
                                        // InitDispenser or DeinitDispenser, unlike the operations
                                        // they estimate.
                                        double resSupplyDur = dispenser.SupplyDuration(toDouble(0));
                                        result.ResultValue = resSupplyDur.ToString();
                                        result.ResultType = resSupplyDur.GetType().Name;
                                        result.ErrorMessage = null;
                                        break;

                                    case "SUPPLY":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        InitDispenser();
                                        // The QtaError value is sent as its ToString text, with
                                        // its type name as ResultType.
                                        QtaError resSupply = dispenser.Supply(toDouble(0));
                                        result.ResultValue = resSupply.ToString();
                                        result.ResultType = resSupply.GetType().Name;
                                        result.ErrorMessage = null;
                                        DeinitDispenser();
                                        break;

                                    case "CLEANUPDURATION":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        double resCleanUpDur = dispenser.CleanUpDuration(toDouble(0));
                                        result.ResultValue = resCleanUpDur.ToString();
                                        result.ResultType = resCleanUpDur.GetType().Name;
                                        result.ErrorMessage = null;
                                        break;

                                    case "CLEANUP":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        InitDispenser();
                                        QtaError resCleanUp = dispenser.CleanUp(toDouble(0));
                                        result.ResultValue = resCleanUp.ToString();
                                        result.ResultType = resCleanUp.GetType().Name;
                                        result.ErrorMessage = null;
                                        DeinitDispenser();
                                        break;

                                    case "WASHDURATION":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        double resWashDur = dispenser.WashDuration();
                                        result.ResultValue = resWashDur.ToString();
                                        result.ResultType = resWashDur.GetType().Name;
                                        result.ErrorMessage = null;
                                        break;

                                    case "WASH":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        InitDispenser();
                                        // Wash returns nothing, so success is reported as the
                                        // boolean true once it returns without throwing.
                                        dispenser.Wash();
                                        result.ResultValue = true.ToString();
                                        result.ResultType = (true).GetType().Name;
                                        result.ErrorMessage = null;
                                        DeinitDispenser();
                                        break;

                                    case "PRIMEDURATION":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        double resPrimeDur = dispenser.PrimeDuration();
                                        result.ResultValue = resPrimeDur.ToString();
                                        result.ResultType = resPrimeDur.GetType().Name;
                                        result.ErrorMessage = null;
                                        break;

                                    case "PRIME":
                                        result.IdDevice = Properties.Settings.Default.Dispenser_id + "#" + Properties.Settings.Default.Dispenser_Nome + "#" + Properties.Settings.Default.Dispenser_type;
                                        InitDispenser();
                                        // Prime returns nothing, so success is reported as the
                                        // boolean true once it returns without throwing.
                                        dispenser.Prime();
                                        result.ResultValue = true.ToString();
                                        result.ResultType = (true).GetType().Name;
                                        result.ErrorMessage = null;
                                        DeinitDispenser();
                                        break;

                                    case "PRINTER_ACTIVE":
                                        // Printer replies identify the device as
                                        // port#SendRaw#WinName from settings.
                                        result.IdDevice = Properties.Settings.Default.Printer_port + "#" + Properties.Settings.Default.Printer_SendRaw + "#" + Properties.Settings.Default.Printer_WinName;
                                        result.ErrorMessage = null;
                                        // Printer failures are caught here, so they become
                                        // ErrorMessage without reaching the outer catch and its
                                        // DeinitDispenser call.
                                        try
                                        {
                                            result.ResultValue = printer.IsActive().ToString();
                                            result.ResultType = (true).GetType().Name;
                                        }
                                        catch (Exception e4)
                                        {
                                            result.ErrorMessage = e4.Message;
                                        }
                                        break;
                                    case "PRINT":
                                        result.IdDevice = Properties.Settings.Default.Printer_port + "#" + Properties.Settings.Default.Printer_SendRaw + "#" + Properties.Settings.Default.Printer_WinName;
                                        result.ErrorMessage = null;
                                        try
                                        {
                                            // Parameter 0 is the header and parameter 1 the
                                            // content; with fewer than two parameters the indexing
                                            // throws and is caught just below.
                                            printer.Print(receivedCommand.Paramenter[0], receivedCommand.Paramenter[1]);
                                            result.ResultValue = true.ToString();
                                            result.ResultType = (true).GetType().Name;
                                        }
                                        catch (Exception e5)
                                        {
                                            result.ErrorMessage = e5.Message;
                                        }
                                        break;
                                    case "FIRMAGRAFOMETRICA":

                                        // Header and content are the first two parameters; if
                                        // either is missing the indexing throws into the outer
                                        // catch.
                                        string header = receivedCommand.Paramenter[0];
                                        string content = receivedCommand.Paramenter[1];
                                        string hmac = "";

                                        // SHA-1 of the UTF-8 bytes of header followed by content,
                                        // Base64-encoded, and passed to Capture together with
                                        // header and content.
                                        using (SHA1CryptoServiceProvider sha1crypto = new SHA1CryptoServiceProvider())
                                             hmac = Convert.ToBase64String(sha1crypto.ComputeHash(System.Text.Encoding.UTF8.GetBytes(header + content)));

                                        byte[] imageResult = null;
                                        
                                        Florentis.SigCtl sigCtl = new Florentis.SigCtl();
                                        Florentis.DynamicCapture sigCapture = new Florentis.DynamicCapture();
                                        // Capture is handed the signature control, header, content
                                        // and digest, with Missing.Value for the last argument.
                                        Florentis.DynamicCaptureResult capres = sigCapture.Capture(sigCtl, header, content, hmac, Missing.Value);

                                        // Any capture result other than DynCaptOK becomes an
                                        // exception, which the outer catch turns into
                                        // ErrorMessage.
                                        if (capres == Florentis.DynamicCaptureResult.DynCaptOK)
                                        {
                                            log("signature captured successfully");
                                            Florentis.SigObj sigObj = (Florentis.SigObj)sigCtl.Signature;
                                            // The captured signature is rendered with the
                                            // image/png MIME type into a byte array that is both
                                            // saved and returned.
                                            imageResult = (byte[])sigObj.RenderBitmap(null, 150, 100, "image/png", 1F, 0xff << 16, 0xffffff, 10, 10, (Florentis.RBFlags)0x480800);
                                            if (File.Exists("test.png")) File.Delete("test.png");
                                            // A copy encrypted with DPAPI for the current user
                                            // replaces test.png in the process's working
                                            // directory, while the reply below carries the
                                            // unencrypted bytes.
                                            File.WriteAllBytes("test.png", ProtectedData.Protect(imageResult, null, DataProtectionScope.CurrentUser));
                                        }
                                        else
                                        {
                                            throw new Exception("tavoletta grafometrica non trovata.");
                                        }

                                        result.IdDevice = "tavolettaGrafometrica";
                                        result.ResultType = "base64";
                                        // The Base64 text is mapped +→-, /→_ and =→comma, e.g. a
                                        // value ending in "ab==" is sent as "ab,,", and receivers
                                        // must reverse the mapping before decoding.
                                        result.ResultValue = Convert.ToBase64String(imageResult).Replace("+", "-").Replace("/", "_").Replace("=", ",");
                                        result.ErrorMessage = null;
                                        break;

                                }


                            }
                            catch (Exception e3)
                            {
                                // Any exception from dispatch becomes ErrorMessage, and
                                // DeinitDispenser then runs so a failed operation does not leave
                                // the dispenser initialized when InitOnAllCall is set.
                                result.ErrorMessage = e3.Message;
                                if (dispenser != null) DeinitDispenser();
                            }
                            if (Properties.Settings.Default.ClientService_loglevel > 1) log("Listener - Send processed Result: " + (result.ResultValue == null ? " NULL " : result.ResultValue) + " of type: " + (result.ResultType == null ? " NULL " : result.ResultType) + " - ErrorMessage: " + (result.ErrorMessage == null ? " NULL " : result.ErrorMessage));
                            // The reply is written straight onto the network stream; if that
                            // fails, the connection is left to the per-connection catch without
                            // Close being reached.
                            xmlSerializerResult.Serialize(listenClient.GetStream(), result);
                            listenClient.Close();
                        }
                        catch (Exception e1)
                        {
                            // Logs the failure of this one connection, and the loop then waits for
                            // the next one.
                            if (Properties.Settings.Default.ClientService_loglevel > 0) log("Listener - Error: " + e1.Message);
                        }//while
                    }
                    catch (Exception e)
                    {
                        // Reached only by exceptions that escape the loop itself; the task then
                        // ends.
                        if (Properties.Settings.Default.ClientService_loglevel > 0) log("Listener - Error: " + e.Message);
                    }
                    finally
                    {
                        // Runs on every exit path of the task, so the port is released once the
                        // loop ends.
                        if (listener != null) listener.Stop();
                        if (Properties.Settings.Default.ClientService_loglevel > 2) log("Listener - exit");
                    }
                });
                listenerTask.Start();
            }
            catch (Exception e)
            {
                // Any failure while building or starting the socket leaves no task, and the
                // message is logged.
                listenerTask = null;
                log("Impossibile eseguire più di una istanza di TalneRen; " + e.Message);
            }
        }//Constructor

        /// <summary>
        /// Only signals the loop and returns at once; to know when the port is released, callers
        /// must wait on listenerTask.
        /// </summary>
        public void Stop()
        {
            Continue = false;
        }

        private void log(string message)
        {
            // Writes to the log file named in the client-service settings.
            Utils.Log(Properties.Settings.Default.ClientService_logfile, message);
        }

    }
}
