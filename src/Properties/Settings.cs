/*
 * Exposes the program's configuration as typed, read-only properties on one shared instance
 * reached through Settings.Default. Each getter reads its value from the ApplicationSettingsBase
 * indexer, using its own property name as the key, and casts the result to the property type. The
 * value comes from the application configuration file or, when absent there, from the
 * DefaultSettingValue text converted to that type. The settings are grouped by prefix into client
 * service, policy service, dispenser and printer groups, with the web socket address and
 * MaxCleanup outside those groups.
 */
namespace TalneRen.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the single instance so that its accesses are serialized through a
        /// lock; the field is initialised once, before the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Default hands every caller the same wrapped instance, so all readers see the same loaded
        /// values.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application-scoped settings have no setter, so the program cannot change them at run
        /// time; they can only be overridden in the configuration file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ClientService.log")]
        public string ClientService_logfile {
            get {
                // The indexer key must spell the property name exactly; a key with no matching
                // setting makes the indexer throw instead of returning null.
                return ((string)(this["ClientService_logfile"]));
            }
        }

        /// <summary>
        /// The default text 10485760 equals 10 × 1024 × 1024 and is converted to a long before the
        /// getter reads it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10485760")]
        public long ClientService_logfilesMaxSize {
            get {
                // The cast unboxes the stored object, so it works only because the base class has
                // already converted the configured text to a long.
                return ((long)(this["ClientService_logfilesMaxSize"]));
            }
        }

        /// <summary>
        /// ClientService_loglevel, Dispenser_loglevel and Printer_loglevel all default to 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ClientService_loglevel {
            get {
                return ((int)(this["ClientService_loglevel"]));
            }
        }

        /// <summary>
        /// The host and the listen port are separate settings, so overriding one in the
        /// configuration file leaves the other at its default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ClientService_IpAddress {
            get {
                return ((string)(this["ClientService_IpAddress"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4530")]
        public int ClientService_listenPort {
            get {
                return ((int)(this["ClientService_listenPort"]));
            }
        }

        /// <summary>
        /// The policy service defaults carry file names without a directory, so they resolve
        /// against whatever directory the opening code uses.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PolicyService.log")]
        public string PolicyService_logfile {
            get {
                return ((string)(this["PolicyService_logfile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("clientaccesspolicy.xml")]
        public string PolicyService_clientaccesspolicyPath {
            get {
                return ((string)(this["PolicyService_clientaccesspolicyPath"]));
            }
        }

        /// <summary>
        /// WebSocketSeverAddr keeps the same spelling in the property and in its key; changing only
        /// one of them breaks the lookup.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ws://127.0.0.1:8181")]
        public string WebSocketSeverAddr {
            get {
                return ((string)(this["WebSocketSeverAddr"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dispenser.log")]
        public string Dispenser_logfile {
            get {
                return ((string)(this["Dispenser_logfile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Dispenser_loglevel {
            get {
                return ((int)(this["Dispenser_loglevel"]));
            }
        }

        /// <summary>
        /// The default text True is converted to a bool, so an override must hold text that bool
        /// conversion accepts, such as True or False.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Dispenser_emulate {
            get {
                return ((bool)(this["Dispenser_emulate"]));
            }
        }

        /// <summary>
        /// Dispenser_type is an int that defaults to 0.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Dispenser_type {
            get {
                return ((int)(this["Dispenser_type"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Dispenser_id {
            get {
                return ((string)(this["Dispenser_id"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dispenser")]
        public string Dispenser_Nome {
            get {
                return ((string)(this["Dispenser_Nome"]));
            }
        }

        /// <summary>
        /// Dispenser_Connection defaults to the port name COM1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string Dispenser_Connection {
            get {
                return ((string)(this["Dispenser_Connection"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Dispenser_InitOnAllCall {
            get {
                return ((bool)(this["Dispenser_InitOnAllCall"]));
            }
        }

        /// <summary>
        /// Dispenser_Coeff is a double even though its default text is 100, so it reads back as
        /// 100.0.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double Dispenser_Coeff {
            get {
                return ((double)(this["Dispenser_Coeff"]));
            }
        }

        /// <summary>
        /// The prime, supply-init and cleanup-init durations are ints that default to 1000, and the
        /// wash duration below defaults to 12000.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int Dispenser_PrimeDuration {
            get {
                return ((int)(this["Dispenser_PrimeDuration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int Dispenser_SupplyInitDuration {
            get {
                return ((int)(this["Dispenser_SupplyInitDuration"]));
            }
        }

        /// <summary>
        /// The two duration coefficients are ints that default to 10, separate from the double
        /// Dispenser_Coeff.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Dispenser_SupplyDurationCoeff {
            get {
                return ((int)(this["Dispenser_SupplyDurationCoeff"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int Dispenser_CleanUpInitDuration {
            get {
                return ((int)(this["Dispenser_CleanUpInitDuration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Dispenser_CleanDurationCoeff {
            get {
                return ((int)(this["Dispenser_CleanDurationCoeff"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12000")]
        public int Dispenser_WashDuration {
            get {
                return ((int)(this["Dispenser_WashDuration"]));
            }
        }

        /// <summary>
        /// MaxCleanup has no Dispenser_ prefix although it sits among the dispenser values; it is a
        /// double that defaults to 0.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MaxCleanup {
            get {
                return ((double)(this["MaxCleanup"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Printer.log")]
        public string Printer_logfile {
            get {
                return ((string)(this["Printer_logfile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Printer_loglevel {
            get {
                return ((int)(this["Printer_loglevel"]));
            }
        }

        /// <summary>
        /// Printer_port defaults to the text USB.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USB")]
        public string Printer_port {
            get {
                return ((string)(this["Printer_port"]));
            }
        }

        /// <summary>
        /// Printer_SendRaw defaults to False, converted from its text like Dispenser_emulate.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Printer_SendRaw {
            get {
                return ((bool)(this["Printer_SendRaw"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Printer_WinName {
            get {
                return ((string)(this["Printer_WinName"]));
            }
        }

        /// <summary>
        /// Printer_delayInMS is an int that defaults to 100.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int Printer_delayInMS {
            get {
                return ((int)(this["Printer_delayInMS"]));
            }
        }

        /// <summary>
        /// Printer_fontsize is a float, so its default text 9 reads back as 9.0f; the cast unboxes
        /// a float and would fail on a boxed double.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public float Printer_fontsize {
            get {
                return ((float)(this["Printer_fontsize"]));
            }
        }
    }
}
