/*
 * Starts the WPF application. It opens the main window, or, when launched with a restart argument,
 * kills another process and launches that process's executable again. The main window appears only
 * when no restart is requested or the restart steps fail.
 */
using System.Windows;
using TalneRen.Properties;
using System.Diagnostics;
using System.IO;

namespace TalneRen
{
    /// <summary>
    /// Logica di interazione per App.xaml
    /// </summary>
    public partial class App : Application
    {
        public bool StartOpen { get; set; }
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                bool doRestart = false;
                int processId = 0;
                foreach (string argomento in e.Args)
                {
                    // Matching ignores case because the argument is upper-cased. For example,
                    // "-restart:1234" gives processId 1234, while a non-numeric suffix leaves
                    // doRestart false.
                    if (argomento.ToUpper().StartsWith("-RESTART:"))
                    {
                        if (int.TryParse(argomento.Substring("-RESTART:".Length), out processId ))
                            doRestart = true;
                    }
                    if (argomento.ToUpper().StartsWith("-STARTOPEN"))
                    {
                        StartOpen = true;
                    }
                }
                if (doRestart == true)
                {
                    try
                    {
                        Process processToClose = Process.GetProcessById(processId);
                        // The path is built from the current directory, not from the target's own
                        // location, and any ".vshost" is removed from the name.
                        string NomeEsePadre = Directory.GetCurrentDirectory() + "\\" + processToClose.ProcessName.Replace(".vshost", "");
                        processToClose.Kill();
                        processToClose.WaitForExit(1000);
                        Process.Start(NomeEsePadre, "-StartOpen");
                        // Shutting down and returning keeps this instance from opening a window;
                        // only the relaunched process, started with "-StartOpen", continues.
                        Shutdown();
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        // If any restart step throws, the message is shown and startup falls
                        // through to open the main window.
                        MessageBox.Show("ERRORE RESTART: " + ex.Message);
                    }
                }
            }
            var oWin = new MainWindow();
            oWin.Show();

        }
    }
}
