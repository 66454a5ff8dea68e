/*
 * Runs a WCF service host on a background task that starts in the constructor. It hosts WCFService
 * at a localhost HTTP address with a WSHttpBinding endpoint and a metadata exchange endpoint, and
 * keeps the host open until Stop clears a flag. The dispenser and printer passed in are stored in
 * static fields, and WCFService reads them on every request. log writes to the configured service
 * log file through Utils.Log.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using System.Threading.Tasks;

namespace TalneRen {
    public class ServiceHoster {

        /// <summary>
        /// The hosting task checks this every 100 ms; once Stop sets it false, the loop exits and
        /// the host is closed.
        /// </summary>
        private Boolean Continue = true;
        private Task ServiceTask = null;
        /// <summary>
        /// These are static because WCF creates WCFService instances itself from the type, so the
        /// service can only reach the devices through these fields. Each new ServiceHoster
        /// overwrites both.
        /// </summary>
        public static Dispenser.IDispenser dispenser = null;
        public static Printer.IPrinter printer = null;

        public ServiceHoster(Dispenser.IDispenser dispenser, Printer.IPrinter printer) {
            ServiceHoster.dispenser = dispenser;
            ServiceHoster.printer = printer;
            // The whole host lifetime runs inside this task, so the constructor returns right
            // after Start, before the host is open.
            ServiceTask = new Task(() => {
                // The using disposes the host when the task ends, including after the early return
                // when Open fails.
                using (ServiceHost host = new ServiceHost(typeof(WCFService), new Uri("http://localhost:8080/Client/Service"))) {
                    // An empty relative address puts the service endpoint at the base address
                    // itself.
                    host.AddServiceEndpoint(typeof(IWCFService), new WSHttpBinding(), "");
                    ServiceMetadataBehavior smb = new ServiceMetadataBehavior();//supplies a metadata document to clients
                    // Enable metadata export
                    smb.HttpGetEnabled = true;
                    smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15;
                    host.Description.Behaviors.Add(smb);
                    Binding mexbinding = MetadataExchangeBindings.CreateMexHttpBinding();
                    // The metadata endpoint sits at the base address plus "mex".
                    host.AddServiceEndpoint(typeof(IMetadataExchange), mexbinding, "mex");

                    try {
                        // If Open throws, the host is aborted, the error is logged only when
                        // loglevel is above 0, and the task ends; the constructor has already
                        // returned and gets no signal.
                        host.Open();
                    } catch (Exception e) {
                        host.Abort();
                        if (Properties.Settings.Default.ClientService_loglevel > 0) log("ServiceHoster - Error: " + e.Message);
                        return;
                    }
                    // Stop takes effect within about 100 ms, after which Close shuts the host
                    // down.
                    while (Continue) {
                        Thread.Sleep(100);
                    }
                    host.Close();
                }
            });
            ServiceTask.Start();
        }

        /// <summary>
        /// Only requests shutdown and returns at once, without waiting for the host to close.
        /// </summary>
        public void Stop() {
            Continue = false;
        }

        /// <summary>
        /// Writes unconditionally; callers check ClientService_loglevel themselves.
        /// </summary>
        public static void log(string message) {
            Utils.Log(Properties.Settings.Default.ClientService_logfile, message);
        }
    }
}
