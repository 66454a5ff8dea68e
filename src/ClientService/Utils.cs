/*
 * Logs to files with a single-backup rotation, mirrors each line into the main window's in-memory
 * log, and converts objects to and from XML strings. Log can be called from WCF request threads,
 * so file access runs under a lock and the window update is queued on the WPF dispatcher.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;

namespace TalneRen {
    public static class Utils {
        /// <summary>
        /// One lock for all files makes the size check, rotation and append a single step, so a
        /// concurrent caller cannot append while another renames the file.
        /// </summary>
        private static readonly object logLock = new object();

        public static void Log(String filepath, String message) {
            try {
                // Escaping the colons keeps them literal instead of using the culture's time
                // separator.
                var line = DateTime.Now.ToString("dd/MM/yyyy HH\\:mm\\:ss") + " - " + message + "\r\n";
                lock (logLock) {
                    FileInfo nfo = new FileInfo(filepath);
                    // Example: with a limit of 1000, a 990-character file and a 20-character line,
                    // 990+20 > 1000, so the file becomes path.old (replacing any earlier .old) and
                    // the line starts a new file. line.Length counts characters, not bytes.
                    if (nfo.Exists && (nfo.Length + line.Length) > Properties.Settings.Default.ClientService_logfilesMaxSize) {
                        if (File.Exists(filepath + ".old"))
                            File.Delete(filepath + ".old");
                        File.Move(filepath, filepath + ".old");
                    }
                    File.AppendAllText(filepath, line);
                }
                // BeginInvoke queues the update without waiting for the UI thread; the matching
                // log is found by Path.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                    MemoryLog memorylogtoupdate = (Application.Current.MainWindow as MainWindow).Logs.Where(l => l.Path == filepath).FirstOrDefault();
                    if (memorylogtoupdate != null) {
                        var newcontent = line + memorylogtoupdate.Content; //add new line at top because each log file panel use virtual scroll ready for huge data, content at bottom is troublesome
                        // New lines sit at the top, so Substring(0, 10000000) keeps the newest
                        // text and drops the oldest from the end.
                        memorylogtoupdate.Content = newcontent.Length > 10000000 ? newcontent.Substring(0, 10000000) : newcontent;
                    }
                }));
            } catch (Exception ex) {
                // File errors surface as a message box rather than an exception; errors inside the
                // queued action occur later on the UI thread and are not caught here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// XmlSerializer works from the static type T, so T must be XML-serializable.
        /// </summary>
        public static string Serialize<T>(T Data) {
            var raw = new StringWriter();
            var xmlS = new XmlSerializer(typeof(T));
            xmlS.Serialize(raw, Data);
            return raw.ToString();
        }

        /// <summary>
        /// This is the inverse of Serialize and throws when data does not match T's XML shape.
        /// </summary>
        public static T Deserialize<T>(string data) {
            var xmlS = new XmlSerializer(typeof(T));
            return (T)xmlS.Deserialize(new StringReader(data));
        }
    }
}
