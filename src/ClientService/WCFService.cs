/*
 * Implements the single service operation. It dispatches a Command on CommandName to the dispenser
 * or printer held in ServiceHoster's static fields and packs the outcome into a Result. On
 * success, IdDevice is built from settings, ResultValue holds the ToString of the device's return
 * value, ResultType holds that value's type name, and ErrorMessage is cleared. Action commands
 * initialise the dispenser first and may de-initialise it afterwards, depending on
 * Dispenser_InitOnAllCall; the duration queries do neither. Exceptions raised during dispatch are
 * returned as ErrorMessage.
 */
using TalneRen.Dispenser;
using TalneRen.Printer;
using System;
using System.Linq;

namespace TalneRen {
    public class WCFService : IWCFService {
        public Result CommandSend(Command receivedCommand) {

            IDispenser dispenser = ServiceHoster.dispenser;
            IPrinter printer = ServiceHoster.printer;

            // This is the default for any CommandName the case-sensitive switch does not match:
            // the message set and value, type and device id null.
            var ret = new Result() { ErrorMessage = "unrecognized command" };
            if (Properties.Settings.Default.ClientService_loglevel > 1)
                ServiceHoster.log("Listener - Dispatch received Command: " + receivedCommand.CommandName + " with parameter: " + (receivedCommand.Paramenter == null ? "" : String.Join(", ", receivedCommand.Paramenter.Select(s => s).ToArray())));

            // Parameters arrive as strings. A null list, an index past the end or unparsable text
            // all give 0, so SUPPLY with no parameter calls Supply(0). Parsing uses the current
            // culture, so the decimal separator depends on the machine.
            Func<int, double> getDoubleParameter = (index) => {
                double tmp = 0;
                if (receivedCommand == null || receivedCommand.Paramenter == null || receivedCommand.Paramenter.Count <= index || !double.TryParse(receivedCommand.Paramenter[index], out tmp)) {
                    return 0;
                };
                return tmp;
            };

            // The same fallback rules apply to integers; for example "3.5" fails to parse and
            // gives 0.
            Func<int, int> getIntParameter = (index) => {
                int tmp = 0;
                if (receivedCommand == null || receivedCommand.Paramenter == null || receivedCommand.Paramenter.Count <= index || !int.TryParse(receivedCommand.Paramenter[index], out tmp)) {
                    return 0;
                };
                return tmp;
            };

            // Dispenser actions call this first, so Init runs only when the dispenser is not
            // already initialised.
            Action initIfneeded = () => {
                if (!dispenser.IsInited())
                    dispenser.Init();
            };

            // This de-initialises only when Dispenser_InitOnAllCall is on. With the setting off,
            // the dispenser stays initialised across calls after the first action.
            Action deInitIfNeeded = () => {
                if (dispenser.IsInited() && Properties.Settings.Default.Dispenser_InitOnAllCall)
                    dispenser.DeInit();
            };

            try {
                switch (receivedCommand.CommandName) {
                    //commands sent to service dispenser
                    case "READSENSOR":
                        // IdDevice joins id, name and type with '#'; for example, settings "7",
                        // "D1" and "X" give "7#D1#X".
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        initIfneeded();
                        // The sensor index comes from the first parameter, or 0 if it is missing
                        // or unparsable.
                        var resSensor = dispenser.ReadSensor(getIntParameter(0));
                        ret.ResultValue = resSensor.ToString();
                        // The runtime type name travels with the text form of the value, so the
                        // client receives both.
                        ret.ResultType = resSensor.GetType().Name;
                        ret.ErrorMessage = null;
                        deInitIfNeeded();
                        break;
                    case "SUPPLYDURATION":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        // Duration queries skip init and deinit, so they run against the dispenser
                        // in whatever state earlier calls left it.
                        var resSupplyDur = dispenser.SupplyDuration(getDoubleParameter(0));
                        ret.ResultValue = resSupplyDur.ToString();
                        ret.ResultType = resSupplyDur.GetType().Name;
                        ret.ErrorMessage = null;
                        break;
                    case "SUPPLY":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        initIfneeded();
                        var resSupply = dispenser.Supply(getDoubleParameter(0));
                        ret.ResultValue = resSupply.ToString();
                        ret.ResultType = resSupply.GetType().Name;
                        ret.ErrorMessage = null;
                        deInitIfNeeded();
                        break;
                    case "CLEANUPDURATION":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        var resCleanUpDur = dispenser.CleanUpDuration(getDoubleParameter(0));
                        ret.ResultValue = resCleanUpDur.ToString();
                        ret.ResultType = resCleanUpDur.GetType().Name;
                        ret.ErrorMessage = null;
                        break;
                    case "CLEANUP":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        initIfneeded();
                        var resCleanUp = dispenser.CleanUp(getDoubleParameter(0));
                        ret.ResultValue = resCleanUp.ToString();
                        ret.ResultType = resCleanUp.GetType().Name;
                        ret.ErrorMessage = null;
                        deInitIfNeeded();
                        break;
                    case "WASHDURATION":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        var resWashDur = dispenser.WashDuration();
                        ret.ResultValue = resWashDur.ToString();
                        ret.ResultType = resWashDur.GetType().Name;
                        ret.ErrorMessage = null;
                        break;
                    case "WASH":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        initIfneeded();
                        // Wash returns nothing, so success is reported as the fixed text of true
                        // with the Boolean type name.
                        dispenser.Wash();
                        ret.ResultValue = true.ToString();
                        ret.ResultType = true.GetType().Name;
                        ret.ErrorMessage = null;
                        deInitIfNeeded();
                        break;
                    case "PRIMEDURATION":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        var resPrimeDur = dispenser.PrimeDuration();
                        ret.ResultValue = resPrimeDur.ToString();
                        ret.ResultType = resPrimeDur.GetType().Name;
                        ret.ErrorMessage = null;
                        break;
                    case "PRIME":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Dispenser_id, "#", Properties.Settings.Default.Dispenser_Nome, "#", Properties.Settings.Default.Dispenser_type);
                        initIfneeded();
                        dispenser.Prime();
                        ret.ResultValue = true.ToString();
                        ret.ResultType = true.GetType().Name;
                        ret.ErrorMessage = null;
                        deInitIfNeeded();
                        break;
                    //commands sent to service printer
                    case "PRINTER_ACTIVE":
                        // The printer's IdDevice is built from port, SendRaw and WinName settings
                        // joined with '#'.
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Printer_port, "#", Properties.Settings.Default.Printer_SendRaw, "#", Properties.Settings.Default.Printer_WinName);
                        ret.ErrorMessage = null;
                        // Printer errors are caught here, so the outer handler, which can
                        // de-initialise the dispenser, never runs for them. On failure
                        // ErrorMessage is set and ResultValue stays null.
                        try {
                            ret.ResultValue = printer.IsActive().ToString();
                            ret.ResultType = true.GetType().Name;
                        } catch (Exception ex) {
                            ret.ErrorMessage = ex.Message;
                        }
                        break;
                    case "PRINT":
                        ret.IdDevice = String.Concat(Properties.Settings.Default.Printer_port, "#", Properties.Settings.Default.Printer_SendRaw, "#", Properties.Settings.Default.Printer_WinName);
                        ret.ErrorMessage = null;
                        try {
                            // Needs at least two parameters; fewer throws, and the catch just
                            // below returns the message.
                            printer.Print(receivedCommand.Paramenter[0], receivedCommand.Paramenter[1]);
                            ret.ResultValue = true.ToString();
                            ret.ResultType = true.GetType().Name;
                        } catch (Exception ex) {
                            ret.ErrorMessage = ex.Message;
                        }
                        break;
                }
            } catch (Exception ex) {
                // After a dispenser failure the message is returned, and the dispenser is
                // de-initialised under the same setting rule. The null check skips that step when
                // no dispenser was supplied.
                ret.ErrorMessage = ex.Message;
                if (dispenser != null) deInitIfNeeded();
            }

            if (Properties.Settings.Default.ClientService_loglevel > 1)
                ServiceHoster.log("Listener - Send processed Result: " + (ret.ResultValue == null ? " NULL " : ret.ResultValue) + " of type: " + (ret.ResultType == null ? " NULL " : ret.ResultType) + " - ErrorMessage: " + (ret.ErrorMessage == null ? " NULL " : ret.ErrorMessage));
            return ret;
        }
    }
}
