using System;
using System.Threading;

namespace TalneRen.Dispenser
{
    /// <summary>
    /// Stands in for hardware behind the same IDispenser contract. Only Supply takes time, sleeping
    /// for the estimated duration; the other operations return at once.
    /// </summary>
    class DispenserEmulator : IDispenser
    {

        #region Utilities
        private Exception LogAndException(string msg)
        {
            // if needed invokes first Log method
            if (Properties.Settings.Default.Dispenser_loglevel > 0) this.Log("DispenserEmulator: errore in " + msg);
            // returns an Exception that can then be thrown
            return new Exception("DispenserEmulator: errore in " + msg);
        }

        #endregion



        #region Log & init methods

        /// <summary>
        /// Uses the same Dispenser_logfile sink as the real dispenser, so emulated and real runs
        /// log to the same place.
        /// </summary>
        public void Log(string message)
        {
            // log to file or to events or to nohwere; defined by Dispenser_logfile setting
            Utils.Log(Properties.Settings.Default.Dispenser_logfile, message);
        }

        // Attribute that holds the state of init
        private bool _IsInited = false;
        public bool IsInited()
        {
            return (this._IsInited);
        }

        /// <summary>
        /// Log calls in the emulator appear only at Dispenser_loglevel above 2, while error
        /// messages appear at any level above 0.
        /// </summary>
        public void Init()
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: Init called");
            // init simulation
            Random random = new Random();
            bool emulateerror = (random.Next(1) == 0 ? false : true);
            // ...under some circunstancies...
            if (emulateerror) throw (this.LogAndException("Inizializzazione"));
            // ...and remember...
            _IsInited = true;
        }

        public void DeInit()
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: DeInit called");
            // deinit simulation
            _IsInited = false;
        }

        #endregion

        #region Supply methods
        public double PrimeDuration()
        {
            // returns the Duration of priming, in sec.
            return TalneRen.Properties.Settings.Default.Dispenser_PrimeDuration; 
        }

        public void Prime()
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: Prime called");
            // compute specific simulation error condition
            Random random = new Random();
            bool emulateerror = (random.Next(1) == 0 ? false : true);
            // ...under some circunstancies...
            if (emulateerror) throw (this.LogAndException("Prime"));
        }

        public double SupplyDuration(double volume)
        {
            // we use single step mode here because the dispenser allows this function
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));
            return TalneRen.Properties.Settings.Default.Dispenser_SupplyInitDuration + istepvol * TalneRen.Properties.Settings.Default.Dispenser_SupplyDurationCoeff;
        }


        /// <summary>
        /// Blocks the calling thread for SupplyDuration milliseconds. A negative estimate, such as
        /// from a negative volume, makes Thread.Sleep throw ArgumentOutOfRangeException. qta is the
        /// requested volume, not rounded.
        /// </summary>
        public QtaError Supply(double volume)
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: Supply called with volume:" + volume);
            // compute specific simulation time
            Thread.Sleep(TimeSpan.FromMilliseconds(this.SupplyDuration(volume)));
            // compute specific simulation error condition
            Random random = new Random();
            bool emulateerror = (random.Next(1) == 0 ? false : true);
            // ...under some circunstances...
            if (emulateerror)
                return (new QtaError() { Error = this.LogAndException("Supply").Message, qta = 0 });
            else
                return (new QtaError() { Error = null, qta = volume });
        }

        /// <summary>
        /// Uses the same formula as the real dispenser, so duration estimates agree between the
        /// two.
        /// </summary>
        public double CleanUpDuration(double volume)
        {
            // we use single step mode here because the dispenser allows this function
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));
            return TalneRen.Properties.Settings.Default.Dispenser_CleanUpInitDuration + istepvol * TalneRen.Properties.Settings.Default.Dispenser_CleanDurationCoeff;
        }

        /// <summary>
        /// Unlike the real CleanUp, there is no MaxCleanup cap, and qta is the requested volume
        /// with no rounding.
        /// </summary>
        public QtaError CleanUp(double volume)
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: CleanUp called with volume:" + volume);
            // compute specific simulation error condition
            Random random = new Random();
            bool emulateerror = (random.Next(1) == 0 ? false : true);
            // ...under some circunstances...
            if (emulateerror) 
                return (new QtaError(){Error=this.LogAndException("CleanUp").Message, qta=0});
            else
                return (new QtaError(){Error=null,qta=volume});
        }
        #endregion

        #region Wash
        public double WashDuration()
        {
            // compute specific simulation time
            return TalneRen.Properties.Settings.Default.Dispenser_WashDuration;
        }

        public void Wash()
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: Wash called");
            // compute specific simulation error condition
            Random random = new Random();
            bool emulateerror = (random.Next(1) == 0 ? false : true);
            // ...under some circunstancies...
            if (emulateerror) throw (this.LogAndException("Wash"));
        }
        #endregion

        #region Sensore
        /// <summary>
        /// random.Next(2) yields 0 or 1, so each reading is an even chance of false or true.
        /// </summary>
        public bool ReadSensor(int idSensor)
        {
            // log, based on emulation settings
            if (Properties.Settings.Default.Dispenser_loglevel > 2) this.Log("DispenserEmulator: ReadSensor called with idSensor=" + idSensor);
            // compute specific simulation error condition
            Random random = new Random();
            int emulateValuesensore = random.Next(2);
            // ...under some circunstancies...
            if(emulateValuesensore == 2) throw(this.LogAndException("Prime"));
            // ...and remember...
            else return (emulateValuesensore == 0 ? false : true);
        }
        #endregion

    }
}
