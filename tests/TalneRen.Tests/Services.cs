/*
 * Gives every test the same settings baseline and a client for the services. Use resets the shared
 * Properties.Settings.Default and applies name/value pairs; UseListener also makes one Listener
 * per port; Send talks to the Listener on the current ClientService_listenPort. The settings are
 * one static object and Listeners live for the whole run, so tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using TalneRen.Dispenser;
using TalneRen.Printer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalneRen.Tests
{
    // Starts the services as MainWindow.InitServices does, with the settings a test gives, and talks to them as a client
    static class Services
    {
        static readonly Properties.Settings settings = Properties.Settings.Default;

        public static void Set(string name, object value)
        {
            settings[name] = value;
        }

        /// <summary>
        /// Keyed by port and never emptied, so later tests on a port reuse the first Listener and
        /// the dispenser and printer it was given.
        /// </summary>
        static readonly Dictionary<int, Listener> listeners = new Dictionary<int, Listener>();

        // back to the defaults, log levels 0 (Utils.Log updates the WPF window), 127.0.0.1, then the given settings
        public static void Use(params object[] nameValues)
        {
            // Reload drops values that earlier tests set, going back to the stored defaults before
            // the overrides are applied.
            settings.Reload();
            foreach (string name in new[] { "ClientService_loglevel", "Dispenser_loglevel", "Printer_loglevel" })
                Set(name, 0);
            Set("ClientService_IpAddress", "127.0.0.1");
            Set("Printer_delayInMS", 0);
            // nameValues alternates name and value; an odd count throws when the last name has no
            // value.
            for (int i = 0; i < nameValues.Length; i += 2)
                Set((string)nameValues[i], nameValues[i + 1]);
        }

        // a Listener on the port, with the dispenser and printer that the settings pick, started once for each port
        public static void UseListener(int port, params object[] nameValues)
        {
            Use(nameValues);
            // Set after Use, whose Reload would undo it, and before new Listener, which takes its
            // port from the settings.
            Set("ClientService_listenPort", port);
            if (!listeners.ContainsKey(port))
                listeners[port] = new Listener(PickDispenser(), PickPrinter());
        }

        // the choice of MainWindow.InitServices
        public static IDispenser PickDispenser()
        {
            if (settings.Dispenser_emulate) return new DispenserEmulator();
            else if (settings.Dispenser_type == 0) return new DispenserAlnora();
            // Any other Dispenser_type gives null.
            return null;
        }

        public static IPrinter PickPrinter()
        {
            // The COM test ignores case, so com3 also picks the serial printer; otherwise
            // Printer_SendRaw chooses raw EPL2 or plain printing.
            if (settings.Printer_port.ToUpper().StartsWith("COM")) return new EPL2Com();
            if (settings.Printer_SendRaw) return new EPL2win();
            return new PlainWin();
        }

        // sends one XML Command to the Listener and reads back its XML Result
        public static Result Send(string commandName, params string[] parameters)
        {
            Command command = new Command { CommandName = commandName, Paramenter = new List<string>(parameters) };
            // Connection refusals are retried every 50 ms for 10 s, covering a Listener that isn't
            // listening yet.
            DateTime until = DateTime.Now.AddSeconds(10);
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", settings.ClientService_listenPort))
                    {
                        client.ReceiveTimeout = 60000;
                        NetworkStream stream = client.GetStream();
                        byte[] request = Encoding.UTF8.GetBytes(Utils.Serialize(command));
                        stream.Write(request, 0, request.Length);
                        MemoryStream received = new MemoryStream();
                        byte[] buffer = new byte[4096];
                        int count;
                        // Reads until the text so far holds the closing Result tag or the Listener
                        // closes the connection. A read that times out after 60 s throws out of
                        // Send, since only SocketException is retried.
                        while (!Encoding.UTF8.GetString(received.ToArray()).Contains("</Result>") && (count = stream.Read(buffer, 0, buffer.Length)) > 0)
                            received.Write(buffer, 0, count);
                        return (Result)new XmlSerializer(typeof(Result)).Deserialize(new MemoryStream(received.ToArray()));
                    }
                }
                catch (SocketException)
                {
                    if (DateTime.Now > until) throw;
                    Thread.Sleep(50);
                }
            }
        }
    }
}
