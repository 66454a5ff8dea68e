/*
 * Hosts the dispenser and printer services and gives them a small tray window with logs, settings
 * and dispenser test buttons. The constructor stops if another process named talneren is running,
 * loads four log files into Logs, creates the dispenser and printer drivers from Settings.Default,
 * and hands the same two instances to Listener, webSocketListener and ServiceHoster. It then sets
 * up the notify icon and fills the settings controls. Closing the window minimizes it to the tray
 * unless Tag is "shutdown". Saving rewrites the .exe.config text directly, and the MD* handlers
 * call DispenserAlnoraBinding synchronously, polling for up to 300000 ms.
 */
using Microsoft.Win32;
using TalneRen.Dispenser;
using TalneRen.Printer;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TalneRen
{
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only for Logs, so a binding to Logs picks up the collection that InitLogs
        /// creates.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when no binding has subscribed yet, avoiding a
        /// NullReferenceException during construction.
        /// </summary>
        void NotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this,new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Built once in InitServices and held for the window's lifetime; only PolicyServer is
        /// given a file path instead of the drivers.
        /// </summary>
        PolicyServer policyServer = null;
        Listener listener = null;
        webSocketListener wslistener = null;
        ServiceHoster serviceHoster = null;

        /// <summary>
        /// InitLogs replaces this collection once and then adds items; the collection reports the
        /// adds itself, so the setter notifies only for the replacement.
        /// </summary>
        ObservableCollection<MemoryLog> _Logs = null;
        public ObservableCollection<MemoryLog> Logs
        {
            get { return _Logs; }
            set
            {
                _Logs = value;
                NotifyPropertyChanged("Logs");
            }
        }

        /// <summary>
        /// Stays null when Dispenser_emulate is false and Dispenser_type is anything but 0, and the
        /// null is passed on to all three listeners.
        /// </summary>
        IDispenser dispenser = null;
        IPrinter printer = null;

        /// <summary>
        /// Created in InitNotifyIcon and disposed in the Closed handler, which removes the icon
        /// from the tray.
        /// </summary>
        System.Windows.Forms.NotifyIcon notifyIcon = null;

        /// <summary>
        /// Last window state that was not Minimized; a click on the tray icon restores this state.
        /// </summary>
        WindowState lastWindowState;

        /// <summary>
        /// The order matters: controls must exist before initSetting fills them, and the early
        /// return skips service and tray setup for a second copy.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // The count includes this process, so more than one match means another copy is
            // already running. Close is not cancelled here, because the Closing handler is
            // attached only later in InitNotifyIcon.
            var processes = System.Diagnostics.Process.GetProcessesByName("talneren");
            if (processes.Length > 1)
            {
                MessageBox.Show("Impossibile avviare più di una copia di TalneRen.");
                this.Close();
                return;
            }

            InitLogs();
            InitServices();
            InitNotifyIcon();
            initSetting();
        }

        
        /// <summary>
        /// For each of the four configured log paths, creates an empty file if it is missing, then
        /// reads its whole text as UTF-8 into a MemoryLog. Content is a snapshot taken at startup.
        /// </summary>
        void InitLogs()
        {
            Logs= new ObservableCollection<MemoryLog>();
            // File.Create returns an open FileStream; closing it at once releases the handle so
            // the ReadAllText call just below can open the file.
            if (!System.IO.File.Exists(TalneRen.Properties.Settings.Default.ClientService_logfile)) System.IO.File.Create(TalneRen.Properties.Settings.Default.ClientService_logfile).Close();
            Logs.Add(new MemoryLog()
            {
                Path = TalneRen.Properties.Settings.Default.ClientService_logfile,
                Content = System.IO.File.ReadAllText(TalneRen.Properties.Settings.Default.ClientService_logfile, System.Text.Encoding.UTF8)
            });
            if (!System.IO.File.Exists(TalneRen.Properties.Settings.Default.PolicyService_logfile)) System.IO.File.Create(TalneRen.Properties.Settings.Default.PolicyService_logfile).Close();
            Logs.Add(new MemoryLog()
            {
                Path = TalneRen.Properties.Settings.Default.PolicyService_logfile,
                Content = System.IO.File.ReadAllText(TalneRen.Properties.Settings.Default.PolicyService_logfile, System.Text.Encoding.UTF8)
            });
            if (!System.IO.File.Exists(TalneRen.Properties.Settings.Default.Dispenser_logfile)) System.IO.File.Create(TalneRen.Properties.Settings.Default.Dispenser_logfile).Close();
            Logs.Add(new MemoryLog()
            {
                Path = TalneRen.Properties.Settings.Default.Dispenser_logfile,
                Content = System.IO.File.ReadAllText(TalneRen.Properties.Settings.Default.Dispenser_logfile, System.Text.Encoding.UTF8)
            });
            if (!System.IO.File.Exists(TalneRen.Properties.Settings.Default.Printer_logfile)) System.IO.File.Create(TalneRen.Properties.Settings.Default.Printer_logfile).Close();
            Logs.Add(new MemoryLog()
            {
                Path = TalneRen.Properties.Settings.Default.Printer_logfile,
                Content = System.IO.File.ReadAllText(TalneRen.Properties.Settings.Default.Printer_logfile, System.Text.Encoding.UTF8)
            });
        }
        /// <summary>
        /// Chooses the concrete drivers from settings and shares each single instance with all
        /// three listener types.
        /// </summary>
        void InitServices()
        {
            // Messages are written only when ClientService_loglevel is 3 or higher.
            if (TalneRen.Properties.Settings.Default.ClientService_loglevel > 2) Log("ClientService: Starting Policy Server");
            policyServer = new PolicyServer(TalneRen.Properties.Settings.Default.PolicyService_clientaccesspolicyPath);

            dispenser = null;
            // Emulation takes precedence over Dispenser_type; for example, emulate=True with type
            // 0 still gives DispenserEmulator.
            if (TalneRen.Properties.Settings.Default.Dispenser_emulate) dispenser = new DispenserEmulator();
            else if (TalneRen.Properties.Settings.Default.Dispenser_type == 0) dispenser = new DispenserAlnora();

            printer = null;
            // The match ignores case: "com3" becomes "COM3" and selects EPL2Com. Any other port,
            // such as "USB001", falls through to the Printer_SendRaw choice between EPL2win and
            // PlainWin.
            if (TalneRen.Properties.Settings.Default.Printer_port.ToUpper().StartsWith("COM"))
            {
                printer = new TalneRen.Printer.EPL2Com();
            }
            else
            {
                if (TalneRen.Properties.Settings.Default.Printer_SendRaw)
                    printer = new TalneRen.Printer.EPL2win();
                else
                    printer = new TalneRen.Printer.PlainWin();
            }

            // All three listeners receive the same dispenser and printer objects, so they act on
            // one device state.
            listener = new Listener(dispenser, printer);
            wslistener = new webSocketListener(dispenser, printer);
            serviceHoster = new ServiceHoster(dispenser, printer);
        }
        /// <summary>
        /// Wires window state, closing and the tray icon so the window lives in the tray instead of
        /// closing.
        /// </summary>
        void InitNotifyIcon()
        {
            lastWindowState = WindowState;
            notifyIcon = new System.Windows.Forms.NotifyIcon();
            // The resource name must match the embedded manifest resource name exactly, or no
            // stream is returned for the icon.
            notifyIcon.Icon = new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("TalneRen.systray_printer_network.ico"));
            notifyIcon.BalloonTipText = "Click su icona per aprire";
            notifyIcon.BalloonTipTitle = this.Title;
            notifyIcon.Visible = true;




            // Minimizing hides the window, which also removes it from the taskbar, and shows the
            // balloon tip for 2000 ms. Any other state is remembered for later restoring.
            StateChanged += (s1, e1) =>
            {
                if (this.WindowState == System.Windows.WindowState.Minimized)
                {
                    this.Hide();
                    if (notifyIcon != null)
                        notifyIcon.ShowBalloonTip(2000);
                }
                else
                {
                    lastWindowState = this.WindowState;
                }
            };
            // Every close request, including the title bar button, is cancelled and turned into a
            // minimize. Only btn_Spegni_Click sets Tag to "shutdown", which lets the close go
            // through. If the window is already minimized, the cancelled close does nothing more.
            this.Closing += (s1, e1) =>
            {
                if (this.Tag != null && this.Tag.ToString() == "shutdown")
                    return;
                e1.Cancel = true;
                if (this.WindowState != System.Windows.WindowState.Minimized)
                    this.WindowState = System.Windows.WindowState.Minimized;
            };
            // Setting WindowState to lastWindowState fires StateChanged again with a non-minimized
            // value, which re-records the same state.
            notifyIcon.Click += (s1, e1) =>
            {
                this.Show();
                this.ShowInTaskbar = true;
                this.WindowState = lastWindowState;
                
            };
            this.Closed += (s1, e1) =>
            {
                notifyIcon.Dispose();
            };

            // When App.StartOpen is false, the minimize is queued twice on the dispatcher. It
            // therefore runs after work already pending when the constructor ends, and then
            // StateChanged hides the window into the tray.
            if (!(App.Current as App).StartOpen)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.WindowState = System.Windows.WindowState.Minimized;
                        }));
                }));
            }
        }

        /// <summary>
        /// Only fills the text box; the new id reaches the config file only when SaveSetting runs.
        /// </summary>
        private void btnIdDspGen_Click(object sender, RoutedEventArgs e)
        {
            this.tbIdDsp.Text = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Copies Settings.Default into the settings controls, mapping stored strings and numbers
        /// to combo indexes and radio pairs.
        /// </summary>
        void initSetting()
        {
             
            var settings = TalneRen.Properties.Settings.Default;

            // Sample multi-line text for btnPrintTest_Click, which sends the first line as the
            // label and the rest as the body.
            tbTestPrinter.Text = "ASL n. SERT \r\nflac: 1/1 del 01/01/2015\r\nqta' 100mg  20ml\r\npz: Tizio Caio n. 27/09/1998\r\nref: Refc Refn n. 01/01/1965 \r\nCittà via nomevia N°50\r\nmedico prescrittore Di Prova Utente\r\nTenere fuori dalla portata dei bambini\r\nDa consumarsi entro 30gg";

            // A port starting with USB selects item 0. "COMn" selects item n, so COM3 selects
            // index 3. Any unparseable or other value falls back to 0.
            if (settings.Printer_port.ToUpper().StartsWith("USB"))
                this.cmbPortaPrnt.SelectedIndex = 0;
            else if (settings.Printer_port.ToUpper().StartsWith("COM"))
            {
                int i = 0;
                if (int.TryParse(settings.Printer_port.ToUpper().Replace("COM", ""), out i))
                    this.cmbPortaPrnt.SelectedIndex = i;
                else
                    cmbPortaPrnt.SelectedIndex = 0;
            }
            else cmbPortaPrnt.SelectedIndex = 0;

            // Lists installed printers and selects the one whose name equals Printer_WinName; an
            // empty configured name selects nothing.
            cmbNomePrnt.SelectedIndex = -1;
            foreach (var prn in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (prn == null)
                    continue;
                cmbNomePrnt.Items.Add(new ComboBoxItem() { Content = prn });
                if (prn.ToString() == settings.Printer_WinName && settings.Printer_WinName != "")
                    cmbNomePrnt.SelectedIndex = cmbNomePrnt.Items.Count - 1;
            }

            // A configured printer that is not installed is still added and selected, so
            // SaveSetting writes the same name back instead of dropping it.
            if (cmbNomePrnt.SelectedIndex == -1 && settings.Printer_WinName != "")
            {
                cmbNomePrnt.Items.Add(new ComboBoxItem() { Content = settings.Printer_WinName });
                cmbNomePrnt.SelectedIndex = cmbNomePrnt.Items.Count - 1;
            }

            if(settings.Printer_SendRaw)
            {
                this.rbEPL2Prnt.IsChecked=true;
                this.rbWinPrnt.IsChecked = false;
            }
            else
            {
                this.rbEPL2Prnt.IsChecked = false;
                this.rbWinPrnt.IsChecked = true;
            }

            // Any exception raised when applying the stored log level is ignored, leaving the
            // combo unchanged.
            try
            {
                cmbLogLevelPrnt.SelectedIndex = settings.Printer_loglevel;

            }catch(Exception e)
            {

            }
            try
            {
                tbDelayPrnt.Text = settings.Printer_delayInMS.ToString();
            }catch(Exception e)
            {

            }

            try
            {
                // Maps font size to an index as ceiling(size - 4): 8 gives index 4, and 8.5 gives
                // ceiling(4.5) = 5.
                cmbFontPrnt.SelectedIndex = Convert.ToInt32(Math.Ceiling(settings.Printer_fontsize-4));
            }catch(Exception e)
            {

            }

            // Dispenser ports map to index n - 1, so COM1 selects 0 and COM4 selects 3;
            // unparseable or non-COM values select 0.
            if(settings.Dispenser_Connection.ToUpper().StartsWith("COM"))
            {
                int i = 0;
                if (int.TryParse(settings.Dispenser_Connection.ToUpper().Replace("COM", ""), out i))
                    this.cmbPortaDsp.SelectedIndex = i-1;
                else
                    cmbPortaDsp.SelectedIndex = 0;
            }
            else cmbPortaDsp.SelectedIndex = 0;

            // Only types 0 and 1 have matching items; any other stored type shows as index 0.
            if (settings.Dispenser_type == 0)
                this.cmbTipoDsp.SelectedIndex = 0;
            else if (settings.Dispenser_type == 1)
                this.cmbTipoDsp.SelectedIndex = 1;
            else
                this.cmbTipoDsp.SelectedIndex = 0;

            try
            {
                this.cmbLogLevelDsp.SelectedIndex = settings.Dispenser_loglevel;
            }
            catch (Exception e)
            {

            }

            // G15 keeps up to 15 significant digits and uses the current culture's decimal
            // separator, which SaveSetting accepts back through double.TryParse.
            this.tbCoefDsp.Text = settings.Dispenser_Coeff.ToString("G15");
            this.tbNomeDsp.Text = settings.Dispenser_Nome;
            this.tbIdDsp.Text = settings.Dispenser_id;
            this.tbPrimeDsp.Text = settings.Dispenser_PrimeDuration.ToString();
            this.tbInitSupplyDsp.Text = settings.Dispenser_SupplyInitDuration.ToString();
            this.tbCoefSupplyDsp.Text = settings.Dispenser_SupplyDurationCoeff.ToString();
            this.tbInitCleanDsp.Text = settings.Dispenser_CleanUpInitDuration.ToString();
            this.tbCoefCleanDsp.Text = settings.Dispenser_CleanDurationCoeff.ToString();
            this.tbWashDsp.Text = settings.Dispenser_WashDuration.ToString();
            if(settings.Dispenser_emulate)
            {
                this.rbEmulaSiDsp.IsChecked = true;
                this.rbEmulaNoDsp.IsChecked = false;
            }
            else
            {
                this.rbEmulaSiDsp.IsChecked =false;
                this.rbEmulaNoDsp.IsChecked = true;
            }
            if (settings.Dispenser_InitOnAllCall)
            {
                this.rbIniAllSiDsp.IsChecked = true;
                this.rbIniAllNoDsp.IsChecked = false;
            }
            else
            {
                this.rbIniAllSiDsp.IsChecked = false;
                this.rbIniAllNoDsp.IsChecked = true;
            }

        }

        /// <summary>
        /// Edits the config file as plain text instead of through the settings API, then offers a
        /// restart, because the running objects read Settings.Default only at startup. Any
        /// exception, including one from reading or writing the file, is shown in a message box,
        /// and nothing is written in that case.
        /// </summary>
        private void SaveSetting(object sender, RoutedEventArgs e)
        {
            // The path is built from the current directory plus the process name with ".vshost"
            // removed, so it points at the right file only when the current directory is the
            // executable's folder.
            string sett_path = System.IO.Directory.GetCurrentDirectory() + "\\" + System.Diagnostics.Process.GetCurrentProcess().ProcessName.Replace(".vshost", "") + ".exe.config";
            var settings = TalneRen.Properties.Settings.Default;

            try
            {
                string new_settings = System.IO.File.ReadAllText(sett_path);

                // Escapes the three characters that the settings file stores as entities, so old
                // values match the file text. For example, "A&B" is searched as "A&amp;B".
                Func<string, string> xml = v => v.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
                // Replaces one whole setting block, rebuilt with exact CRLF line breaks and
                // indentation around the escaped old value. If the file's whitespace or stored
                // value differs, Replace finds nothing and that setting is left unchanged without
                // any error.
                Action<string, string, string> Param = (Par, oldv, newv) =>
                {
                    var find = "<setting name=\"" + Par + "\" serializeAs=\"String\">\r\n                <value>" + xml(oldv) + "</value>\r\n            </setting>";
                    var repl = "<setting name=\"" + Par + "\" serializeAs=\"String\">\r\n                <value>" + xml(newv) + "</value>\r\n            </setting>";

                    new_settings = new_settings.Replace(find, repl);
                };

                // Combo values come from ComboBoxItem.Content; if a selected item is not a
                // ComboBoxItem, the cast gives null, and the NullReferenceException ends the save
                // in the outer catch.
                Param("Printer_port", settings.Printer_port, cmbPortaPrnt.SelectedIndex == -1 ? settings.Printer_port : (cmbPortaPrnt.SelectedItem as ComboBoxItem).Content.ToString());
                Param("Printer_WinName", settings.Printer_WinName, cmbNomePrnt.SelectedIndex == -1 ? settings.Printer_WinName : (cmbNomePrnt.SelectedItem as ComboBoxItem).Content.ToString());
                // IsChecked != false counts an indeterminate null state as True.
                Param("Printer_SendRaw", settings.Printer_SendRaw ? "True" : "False", this.rbEPL2Prnt.IsChecked != false ? "True" : "False");

                // Log levels are stored as the combo index, so item order must follow the numeric
                // levels.
                Param("Printer_loglevel", settings.Printer_loglevel.ToString(), cmbLogLevelPrnt.SelectedIndex == -1 ? settings.Printer_loglevel.ToString() : cmbLogLevelPrnt.SelectedIndex.ToString());

                // The old value is formatted with G3 and any comma is swapped for a dot to match
                // the file: in an Italian culture, 8.5 formats as "8,5" and is searched as "8.5".
                // The new value is the combo text exactly as shown.
                Param("Printer_fontsize", settings.Printer_fontsize.ToString("G3").Replace(",", "."), cmbFontPrnt.SelectedIndex == -1 ? settings.Printer_fontsize.ToString("G3").Replace(",", ".") : (cmbFontPrnt.SelectedItem as ComboBoxItem).Content.ToString());
                int i = 0;
                // When the text does not parse, Param is not called and the stored value stays as
                // it was; the same applies to every TryParse guard below.
                if (int.TryParse(tbDelayPrnt.Text, out i))
                    Param("Printer_delayInMS", settings.Printer_delayInMS.ToString(), i.ToString());

                Param("Dispenser_Connection", settings.Dispenser_Connection, cmbPortaDsp.SelectedIndex == -1 ? settings.Dispenser_Connection : (cmbPortaDsp.SelectedItem as ComboBoxItem).Content.ToString());
                Param("Dispenser_type", settings.Dispenser_type.ToString(), cmbTipoDsp.SelectedIndex == -1 ? settings.Dispenser_type.ToString() : cmbTipoDsp.SelectedIndex.ToString());
                Param("Dispenser_Nome", settings.Dispenser_Nome, tbNomeDsp.Text);
                Param("Dispenser_id", settings.Dispenser_id, tbIdDsp.Text);
                double coeff = 100;
                // Parsing uses the current culture, and both values are written in G15 with a dot
                // decimal separator to match the file format.
                if (double.TryParse(tbCoefDsp.Text, out coeff))
                    Param("Dispenser_Coeff", settings.Dispenser_Coeff.ToString("G15").Replace(",", "."), coeff.ToString("G15").Replace(",", "."));
                int primeDuration = 1000;
                if (int.TryParse(tbPrimeDsp.Text, out primeDuration))
                    Param("Dispenser_PrimeDuration", settings.Dispenser_PrimeDuration.ToString(), primeDuration.ToString());
                int supplyInitDuration = 1000;
                if (int.TryParse(tbInitSupplyDsp.Text, out supplyInitDuration))
                    Param("Dispenser_SupplyInitDuration", settings.Dispenser_SupplyInitDuration.ToString(), supplyInitDuration.ToString());
                int supplyDurationCoeff = 10;
                if (int.TryParse(tbCoefSupplyDsp.Text, out supplyDurationCoeff))
                    Param("Dispenser_SupplyDurationCoeff", settings.Dispenser_SupplyDurationCoeff.ToString(), supplyDurationCoeff.ToString());
                int cleanUpInitDuration = 1000;
                if (int.TryParse(tbInitCleanDsp.Text, out cleanUpInitDuration))
                    Param("Dispenser_CleanUpInitDuration", settings.Dispenser_CleanUpInitDuration.ToString(), cleanUpInitDuration.ToString());
                int cleanDurationCoeff = 10;
                if (int.TryParse(tbCoefCleanDsp.Text, out cleanDurationCoeff))
                    Param("Dispenser_CleanDurationCoeff", settings.Dispenser_CleanDurationCoeff.ToString(), cleanDurationCoeff.ToString());
                int washDuration = 12000;
                if (int.TryParse(tbWashDsp.Text, out washDuration))
                    Param("Dispenser_WashDuration", settings.Dispenser_WashDuration.ToString(), washDuration.ToString());
                // Boolean settings are written as "True" or "False", matching how the file stores
                // them.
                bool b1 = rbEmulaSiDsp.IsChecked==true;
                Param("Dispenser_emulate", settings.Dispenser_emulate ? "True" : "False", b1 == true ? "True" : "False");
                b1 = rbIniAllSiDsp.IsChecked == true;
                Param("Dispenser_InitOnAllCall", settings.Dispenser_InitOnAllCall ? "True" : "False", b1 == true ? "True" : "False");

                Param("Dispenser_loglevel", settings.Dispenser_loglevel.ToString(), cmbLogLevelDsp.SelectedIndex == -1 ? settings.Dispenser_loglevel.ToString() : cmbLogLevelDsp.SelectedIndex.ToString());


                // All replacements are applied in memory first, so the file is written only once
                // and only when no exception has occurred.
                System.IO.File.WriteAllText(sett_path, new_settings);

                // If the user says Yes, this starts a new copy of the executable with
                // "-restart:<current pid>" and "-StartOpen". This handler does not close the
                // current process itself.
                if (MessageBox.Show("Impostazioni salvate\r\nE' necessario riavviare il servizio per applicare le nuove impostazioni.\r\nSi vuole Riavviare ora?", "Impostazioni Salvate", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    Process thisProc = System.Diagnostics.Process.GetCurrentProcess();
                    int thisProcess_ID = thisProc.Id;
                    try
                    {
                        // If Process.Start fails, the error is reported in the inner catch, so the
                        // "settings saved" outcome still stands.
                        Process.Start(System.IO.Directory.GetCurrentDirectory() + "\\" + thisProc.ProcessName.Replace(".vshost", "") + ".exe", "-restart:" + thisProcess_ID+" -StartOpen");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Errore: " + ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore: " + ex.Message);
            }
        }

        /// <summary>
        /// Same restart launch as in SaveSetting but without -StartOpen, after a Yes/No
        /// confirmation.
        /// </summary>
        private void btnRiavvia_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Confermi il riavvio del servizio?", "riavvio", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            Process thisProc = System.Diagnostics.Process.GetCurrentProcess();
            int thisProcess_ID = thisProc.Id;
            try
            {
                Process.Start(System.IO.Directory.GetCurrentDirectory() + "\\" + thisProc.ProcessName.Replace(".vshost", "") + ".exe", "-restart:" + thisProcess_ID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore: " + ex.Message);
            }
        }

        /// <summary>
        /// Setting Tag first is what lets the Closing handler allow the close; Closed then disposes
        /// the tray icon.
        /// </summary>
        private void btn_Spegni_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Confermi lo spegnimento del servizio?", "Attenzione", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            this.Tag = "shutdown";
            this.Close();
        }

        /// <summary>
        /// Appends to the client service log file through Utils.Log; the Logs collection is not
        /// updated.
        /// </summary>
        public void Log(string log)
        {
            Utils.Log(TalneRen.Properties.Settings.Default.ClientService_logfile, log);
        }

        /// <summary>
        /// Normalizes CRLF and lone CR to LF, then sends the first line as the label and every
        /// later line followed by CRLF as the body. For example, "A\r\nB\rC" gives label "A" and
        /// body "B\r\nC\r\n".
        /// </summary>
        private void btnPrintTest_Click(object sender, RoutedEventArgs e)
        {
            var split = tbTestPrinter.Text.Replace("\r\n", "\n").Replace("\r","\n").Split('\n');
            string Label = split.Length > 0 ? split[0] : "";
            string body = "";
            if (split.Length > 0)
                for (int i = 1; i < split.Length; i++)
                    body += split[i] + "\r\n";
            printer.Print(Label, body);
        }

        /// <summary>
        /// The dispenser calls below report failure as a return value of 0. Each handler then reads
        /// MD_GetLastError into an exception message and shows the value, the error and the elapsed
        /// milliseconds.
        /// </summary>
        private void MDInit_Click(object sender, RoutedEventArgs e)
        {
            if (InitCom.SelectedIndex == -1)
            {
                MessageBox.Show("No com");
                return;
            }

            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;

            try
            {
                // The port number passed is SelectedIndex + 1, so the first item passes 1.
                ret = DispenserAlnoraBinding.MD_ComInit(InitCom.SelectedIndex + 1);
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());

            }
            catch (Exception e1)
            {
                err = e1;
            }

            this.InitResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                " Errore: " + (err == null ? "nessuno" : err.Message) +
                " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
        }

        /// <summary>
        /// Runs on the UI thread; the elapsed time covers the whole native call.
        /// </summary>
        private void MDDeInit_Click(object sender, RoutedEventArgs e)
        {
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;

            try
            {
                ret = DispenserAlnoraBinding.MD_ComDeinit();
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }

            this.DeInitResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                " Errore: " + (err == null ? "nessuno" : err.Message) +
                " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
        }

        /// <summary>
        /// Single synchronous call; a return of 0 is reported with the code from MD_GetLastError.
        /// </summary>
        private void MDPoll_Click(object sender, RoutedEventArgs e)
        {
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;


            try
            {
                ret = DispenserAlnoraBinding.MD_Poll();
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }

            this.PollResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                " Errore: " + (err == null ? "nessuno" : err.Message) +
                " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
        }

        /// <summary>
        /// Starts priming, then polls MD_PrimeCheck until it reports a status, fails with a
        /// non-timeout error, or 300000 ms pass since t1. The loop runs on the UI thread, so the
        /// window does not respond until it ends.
        /// </summary>
        private void MDPrime_Click(object sender, RoutedEventArgs e)
        {
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;
            int pr;

            try
            {
                ret = DispenserAlnoraBinding.MD_PrimeInit();
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }
            // A failed start is reported with its code and the loop is skipped.
            if((err!=null || ret==0) )
            {
                this.PrimeResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                     " Errore: " + (err == null ? "nessuno" : err.Message) +
                     " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }
                

            do
            {
                pr = 0;
                // A nonzero return means pr holds a status: 0 means finished and anything else is
                // shown as an error code.
                if (DispenserAlnoraBinding.MD_PrimeCheck(ref pr) != 0)
                {
                    if (pr == 0)
                    {
                        this.PrimeResult.Text = " Valore: " + (pr.ToString()) +
                        " Errore: nessuno" +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }


                    this.PrimeResult.Text = " Valore: nessuno Errore: codice" + pr +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }
                // A zero return is retried only when the last error is E_TIMEOUT; any other code
                // ends the loop with that code.
                ret = DispenserAlnoraBinding.MD_GetLastError();
                if (ret != DispenserAlnoraBinding.E_TIMEOUT)
                {
                    this.PrimeResult.Text = " Valore: nessuno Errore: codice" + ret +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }

            }
            while ((DateTime.Now - t1).TotalMilliseconds < 300000);

            {
                // Reached only after repeated timeouts; ret holds the E_TIMEOUT value from the
                // last poll.
                this.PrimeResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Timeout" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
            }
        }

        /// <summary>
        /// Parses a seconds value for MD_SupplyInit, then polls MD_SupplyCheck in the same bounded
        /// loop as MDPrime_Click, also reporting the supplied quantity.
        /// </summary>
        private void MDSupply_Click(object sender, RoutedEventArgs e)
        {
            int seconds = 0;
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;
            int pr, qta;

            // Non-integer input is reported as an input error before any dispenser call is made.
            if(!int.TryParse(this.SupplyInput.Text,out seconds))
            {
                this.SupplyResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Input" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }
            try
            {

                ret = DispenserAlnoraBinding.MD_SupplyInit(seconds);
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }
            if (err != null || ret == 0)
            {
                this.SupplyResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                        " Errore: " + (err == null ? "nessuno" : err.Message) +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }

            do
            {
                pr = 0;
                qta = 0;
                // The check's return value is stored in ret. When it is nonzero, pr gives the
                // state and qta the quantity supplied so far.
                if ((ret = DispenserAlnoraBinding.MD_SupplyCheck(ref pr, ref qta)) != 0)
                {
                    if (pr == 0)//terminata
                    {
                        this.SupplyResult.Text = " Status: " + (pr.ToString()) +" Supplied: "+ qta.ToString() +
                        " Errore: nessuno" +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }
                    // A status of -1 is reported as error code -1 with value 0, ignoring qta; any
                    // other nonzero status shows qta together with the code.
                    if (pr == -1)
                    {
                        this.SupplyResult.Text = " Valore: " + 0 + " Errore: codice " + -1 +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }

                    this.SupplyResult.Text = " Valore: " + qta.ToString() + " Errore: codice" + pr +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }
                ret = DispenserAlnoraBinding.MD_GetLastError();
                if (ret != DispenserAlnoraBinding.E_TIMEOUT)
                {
                    this.SupplyResult.Text = " Valore: 0 Errore: codice" + ret +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }

            }
            while ((DateTime.Now - t1).TotalMilliseconds < 300000);

            {
                // After the loop ends on timeout, ret holds the E_TIMEOUT value set in the last
                // iteration.
                this.SupplyResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Timeout" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
            }
        }

        /// <summary>
        /// Same flow as MDSupply_Click, using the CleanUp calls and CleanUpInput.
        /// </summary>
        private void MDCleanUp_Click(object sender, RoutedEventArgs e)
        {
            int seconds = 0;
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;
            int qta,pr;

            if (!int.TryParse(this.CleanUpInput.Text, out seconds))
            {
                this.CleanUpResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Input" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }
            try
            {
                ret = DispenserAlnoraBinding.MD_CleanUpInit(seconds);
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());
            }
            catch (Exception e1)
            {
                err = e1;
            }
            if (err != null || ret == 0)
            {
                this.CleanUpResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                        " Errore: " + (err == null ? "nessuno" : err.Message) +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }


            do
            {
                pr = 0;
                qta = 0;
                // Unlike the supply loop, this check's return value is not stored in ret. ret
                // changes only through MD_GetLastError below.
                if (DispenserAlnoraBinding.MD_CleanUpCheck(ref pr,ref qta) != 0)
                {
                    if (pr == 0)
                    {
                        this.CleanUpResult.Text = " Valore: " + ( qta.ToString()) +
                        " Errore: nessuno" +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }

                    // A status of -1 is shown as code -1 with value 0; other nonzero statuses show
                    // qta together with the code.
                    if (pr == -1)
                    {
                        this.CleanUpResult.Text = " Valore: " + 0 + " Errore: codice " + -1 +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }

                    this.CleanUpResult.Text = " Valore: " + qta.ToString()+ " Errore: codice" + pr +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }
                ret = DispenserAlnoraBinding.MD_GetLastError();
                if (ret != DispenserAlnoraBinding.E_TIMEOUT)
                {
                    this.CleanUpResult.Text = " Valore: 0 Errore: codice" + ret +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }

            }
            while ((DateTime.Now - t1).TotalMilliseconds < 300000);

            {
                this.CleanUpResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Timeout" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
            }
        }

        /// <summary>
        /// Same start-then-poll flow as MDPrime_Click, using MD_WashInit and MD_WashCheck with the
        /// same 300000 ms limit.
        /// </summary>
        private void MDWash_Click(object sender, RoutedEventArgs e)
        {
            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;
            int pr;

            try
            {
                ret = DispenserAlnoraBinding.MD_WashInit();
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }
            if (err != null || ret == 0)
            {
                this.WashResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                     " Errore: " + (err == null ? "nessuno" : err.Message) +
                     " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                return;
            }

            do
            {
                pr = 0;
                // A nonzero return puts the wash status in pr; 0 means finished.
                if (DispenserAlnoraBinding.MD_WashCheck(ref pr) != 0)
                {
                    if (pr == 0)
                    {
                        this.WashResult.Text = " Valore: " + (pr.ToString()) +
                        " Errore: nessuno" +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                        return;
                    }

                    this.WashResult.Text = " Valore: nessuno Errore: codice" + pr +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }
                // Only E_TIMEOUT keeps the loop going; any other error ends it with that code.
                ret = DispenserAlnoraBinding.MD_GetLastError();
                if (ret != DispenserAlnoraBinding.E_TIMEOUT)
                {
                    this.WashResult.Text = " Valore: nessuno Errore: codice" + ret +
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                    return;
                }

            }
            while ((DateTime.Now - t1).TotalMilliseconds < 300000);

            {
                this.WashResult.Text = " Valore: " + (ret == null ? "nessuno" : ret.ToString()) +
                    " Errore: Timeout" +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
            }
        }

        /// <summary>
        /// Reads one sensor, numbered SelectedIndex + 1, and accepts only 0 or 1 as a valid status.
        /// </summary>
        private void MDReadSensor_Click(object sender, RoutedEventArgs e)
        {
            if (cmbSensor.SelectedIndex == -1)
            {
                MessageBox.Show("No sensor");
                return;
            }

            DateTime t1 = DateTime.Now;
            Exception err = null;

            int? ret = null;
            int status=0;

            try
            {
                 ret = DispenserAlnoraBinding.MD_ReadSensors(cmbSensor.SelectedIndex + 1,ref status);
                if (ret == 0)
                    throw new Exception("codice " + DispenserAlnoraBinding.MD_GetLastError());


            }
            catch (Exception e1)
            {
                err = e1;
            }

            // On failure, the value part shows status only if the native call returned; a thrown
            // call leaves ret null.
            if (err != null)
            {
                this.ReadSensorResult.Text = " Valore: " + (ret == null ? "nessuno" : status.ToString()) +
                    " Errore: " + (err == null ? "nessuno" : err.Message) +
                    " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
            }
            else
            {
                // Any status other than 0 or 1 is shown as an error, together with the call's
                // return value.
                if (status != 0 && status != 1)
                    this.ReadSensorResult.Text = " Valore: nessuno Errore: codice " + ret+
                        " Durata: "+ (DateTime.Now - t1).TotalMilliseconds.ToString()+"ms";
                else
                {
                    this.ReadSensorResult.Text = " Valore: " + ret+ "status"+status + " Errore: nessuno "+
                        " Durata: " + (DateTime.Now - t1).TotalMilliseconds.ToString() + "ms";
                }
            }
        }
    }
}
