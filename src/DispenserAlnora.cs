using System;


namespace TalneRen.Dispenser
{
    /// <summary>
    /// Drives a physical dispenser through DispenserAlnoraBinding, over a serial port or Ethernet
    /// as chosen by Dispenser_Connection. Each binding call returns 0 on failure, and
    /// MD_GetLastError then gives the code. Supply and CleanUp report failures inside QtaError,
    /// while Init, Prime, Wash and ReadSensor throw.
    /// </summary>
    class DispenserAlnora : Dispenser.IDispenser
    {


        // ##################################################################################
        // Implementazione di una interfaccia per un dispenser 
        // da applicare su un dispenser reale
        // ##################################################################################

        #region Log & init methods

        public void Log(string message)
        {
            // log to file or to events or to nohwere; defined by Dispenser_logfile setting
            Utils.Log(Properties.Settings.Default.Dispenser_logfile, message);
        }

        // Variabile con lo stato di inizializzazione
        private bool _IsInited = false;
        /// <summary>
        /// Reflects only the Init and DeInit calls on this object and is never refreshed from the
        /// device.
        /// </summary>
        public bool IsInited()
        {
            return (this._IsInited);
        }

        // Lancia una eccezione con descrizione dell'errore dell'interfaccia dispenser
        private Exception LogAndThrowLastError(string fasedescr)
        {
            // Builds and returns the exception without throwing it, so a caller can either throw
            // it or keep only its Message, as Supply and CleanUp do.
            int i = DispenserAlnoraBinding.MD_GetLastError();
            if (Properties.Settings.Default.Dispenser_loglevel > 0) this.Log("DispenserAlnora: errore in " + fasedescr + ", codice di errore: " + i);
            // returns an Exception that can then be thrown
            return new Exception("DispenserAlnora: errore in " + fasedescr + ", codice di errore: " + i);
        }

        // Lancia una eccezione con descrizione del messaggio passato
        private Exception LogAndException(string msg)
        {
            // if needed invokes first Log method
            if (Properties.Settings.Default.Dispenser_loglevel > 0) this.Log("DispenserAlnora: errore in " + msg);
            // returns an Exception that can then be thrown
            return new Exception("DispenserAlnora: errore in " + msg);
        }


        /// <summary>
        /// A setting starting with "COM" in any case selects the serial path, and anything else
        /// goes unchanged to MD_EthernetConnect. For example, "com3" becomes "COM3", then "3", then
        /// port 3.
        /// </summary>
        public void Init()
        {
            // si invoca l'equivalente del metodo MD_SerialInit
            if (Properties.Settings.Default.Dispenser_Connection.ToUpper().StartsWith("COM"))
            {
                // Replace strips every "COM" occurrence. Any other leftover text, as in "COM3x",
                // makes Int32.Parse throw FormatException before any binding call.
                int iport = Int32.Parse(Properties.Settings.Default.Dispenser_Connection.ToUpper().Replace("COM", ""));
                // se si inizializzava la com1 in windows 7(la mini ha windows 7), l'init fallisce se invocata per la seconda volta, quindi si deinit prima di ogni init
                if (DispenserAlnoraBinding.MD_ComDeinit() == 0)
                    this.LogAndThrowLastError("Deinizializzazione della porta com ");

                // The port has to open before the polls. Any failing step from here on throws with
                // _IsInited still false.
                if (DispenserAlnoraBinding.MD_ComInit(iport) == 0)
                    throw (this.LogAndThrowLastError("Inizializzazione della porta com" + iport + " "));
                // A seguito di reset il distributore per tre cicli è nella condizione in cui risponde con codice E_BUS_OCCUPATO = 0x07,
                // il polling attiva il distributore
                // Per un errore nel driver il distributore si inizializza due volte alla prima connessione invece dei tre previsti,
                // devono risultare entrambe callback del comando di inizializzazione
                if (DispenserAlnoraBinding.MD_Poll() == 0)
                    throw (this.LogAndThrowLastError("Primo Poll per attivazione su porta" + iport + " "));

                if (DispenserAlnoraBinding.MD_Poll() == 0)
                    throw (this.LogAndThrowLastError("Secondo Poll per attivazione su porta" + iport + " "));

                // Three polls cover the three busy cycles after reset described above. With fewer,
                // the first real command may still get the busy reply.
                if (DispenserAlnoraBinding.MD_Poll() == 0)
                    throw (this.LogAndThrowLastError("Terzo Poll per attivazione su porta" + iport + " "));

                // inizializzazione andata a buon fine
                this._IsInited = true;
            }
            else
            {
                // si invoca l'equivalente del nuovo metodo MD_EthernetConnect esposto dalla dll, con il parametro ritornato indicante se connesso
                int isconnected = 0;
                // A call can succeed yet report a state other than E_ETH_CONNECTED in isconnected,
                // so the return value and the state are checked separately.
                if (DispenserAlnoraBinding.MD_EthernetConnect(ref isconnected, Properties.Settings.Default.Dispenser_Connection) == 0)
                    throw (this.LogAndThrowLastError("Connessione eth a " + Properties.Settings.Default.Dispenser_Connection));
                if (isconnected != DispenserAlnoraBinding.E_ETH_CONNECTED)
                    throw (this.LogAndException("Connessione eth a " + Properties.Settings.Default.Dispenser_Connection + " fallita."));

                // connessione andata a buon fine
                this._IsInited = true;
            }
        }

        public void DeInit()
        {
            // se si inizializzava la com1 in windows 7(la mini ha windows 7), l'init fallisce se invocata per la seconda volta, quindi si deinit prima di ogni init
            if (DispenserAlnoraBinding.MD_ComDeinit() == 0)
                this.LogAndThrowLastError("Deinizializzazione della porta com ");
            this._IsInited = false;
        }


        #endregion

        #region Supply
        /// <summary>
        /// Read from settings, not from the device, so callers can size their waits.
        /// </summary>
        public double PrimeDuration()
        {
            // returns the Duration of priming, in sec. Could be less, but really depends on HW

            return TalneRen.Properties.Settings.Default.Dispenser_PrimeDuration;

        }

        /// <summary>
        /// Blocks until MD_PrimeCheck reports code 0, for at most 30000 ms counted from after
        /// MD_PrimeInit succeeds. It throws on any other code, on a communication error other than
        /// a timeout, or when that window runs out.
        /// </summary>
        public void Prime()
        {
            // si inizializza il comando di prime
            if (DispenserAlnoraBinding.MD_PrimeInit() == 0)
                throw (this.LogAndThrowLastError("Prime"));

            // si calcola un template datetime per la scadenza del metodo
            DateTime dt = DateTime.Now;

            // si effettuano i check in successione fino ad ottenere codice di ritorno di erogazione terminata
            do
            {
                int iRetCode = 0;
                // Status 0 with E_TIMEOUT means no answer yet. The loop polls again with no pause
                // between checks.
                int status = DispenserAlnoraBinding.MD_PrimeCheck(ref iRetCode);
                if (status != 0)
                {
                    // il dispenser comunica una risposta o un errore
                    if (iRetCode == 0)
                        // comunica callback di erogazione terminata
                        return;
                    else
                        // comunica callback di errore
                        throw (this.LogAndException("Comando Prime fallito, codice errore " + iRetCode));
                }
                else
                {
                    // il dispenser non comunica alcuna risposta
                    if (DispenserAlnoraBinding.MD_GetLastError() != DispenserAlnoraBinding.E_TIMEOUT)
                        // errore generico di comunicazione
                        throw (this.LogAndThrowLastError("Comando Prime fallito"));
                    // comunica timeout se non sopraggiungono al contrario comunicazioni entro 30 sec.
                }

            } while (dt.AddMilliseconds(30000) > DateTime.Now);

            // se non è stata trovata la callback di erogazione terminata, anche se il dispenser continua a comunicare risultati parziali, si genera errore
            throw (this.LogAndException("Comando Prime fallito, per timeout "));

        }

        /// <summary>
        /// Estimate is the init time plus the number of steps times the per-step time. Example:
        /// volume 2.5 with Dispenser_Coeff 40 gives 100 steps; with init 500 and coeff 10 that is
        /// 500 + 100 * 10 = 1500. Math.Round rounds halves to even, so 2.5 steps becomes 2.
        /// </summary>
        public double SupplyDuration(double volume)
        {
            // heuristic, based on Dispenser_Coeff 
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));
            return TalneRen.Properties.Settings.Default.Dispenser_SupplyInitDuration + istepvol * TalneRen.Properties.Settings.Default.Dispenser_SupplyDurationCoeff;
        }

        /// <summary>
        /// Device failures never escape as exceptions; every outcome comes back in QtaError, and
        /// Error is null only on success. On success qta is the requested volume rounded to 2
        /// decimals, not a counted amount.
        /// </summary>
        public QtaError Supply(double volume)
        {
             
            // we use single step mode here because the dispenser allows this function
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));
            double durationms;

            // The polling window is five times the estimate, read as milliseconds. An estimate of
            // 1500 gives a 7500 ms window.
            durationms = this.SupplyDuration(volume);
            // il timeout è per sicurezza maggiore del tempo che si stima servirà per ricevere il code di erogazione completata
            double timeoutms = durationms * 5;

            // Any exception from the init call is turned into a QtaError, so Supply keeps its
            // no-throw contract.
            try
            {
                // si inizializza il comando di erogazione
                if (DispenserAlnoraBinding.MD_SupplyInit(istepvol) == 0)
                    return (new QtaError(){Error=this.LogAndThrowLastError("Supply").Message,qta=0});
            }
            catch (Exception ex)
            {
                return (new QtaError() { Error = ex.Message, qta = 0 });
            }

            // si calcola un template datetime per la scadenza del metodo
            DateTime dt = DateTime.Now;

            // si effettuano i check in successione fino ad ottenere codice di ritorno di erogazione terminata
            do
            {
                int iRetCode = 0;
                int istepcount = 0;
                // istepcount is reset on every pass, so a reported quantity comes only from the
                // check that answered.
                int status = DispenserAlnoraBinding.MD_SupplyCheck(ref iRetCode, ref istepcount);

                if (status != 0)
                {
                    // il dispenser comunica una risposta o un errore
                    // si registra il risultato del conteggio in quote di step
                    // si effettua prima il calcolo per segnalarlo nei risultati sia in success sia in errore
                    if (iRetCode == 0)
                        // comunica callback di erogazione terminata
                        return (new QtaError() { Error = null, qta = Math.Round(volume,2) });
                    
                    // Code -1 reports qta 0, while the coded errors below report the steps already
                    // delivered.
                    if (iRetCode == -1)
                        // comunica errore generico
                        return (new QtaError(){Error=this.LogAndException("Comando Supply, codice d'errore -1").Message,qta=0});
                    
                    // Delivered quantity is steps divided by Dispenser_Coeff, rounded to 2
                    // decimals. For example, 30 steps with coeff 40 gives 0.75.
                    switch (iRetCode)
                    {
                        case 1:
                            // Bicchiere non rilevato
                            return (new QtaError() { Error=this.LogAndException("Comando Supply, codice d'errore " + iRetCode + ":Bicchiere non rilevato, erogato " + istepcount).Message,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff,2)});
                        case 2:
                            // Bicchiere non rilevato
                            return (new QtaError(){Error=this.LogAndException("Comando Supply, codice d'errore " + iRetCode + ":Bicchiere non rilevato, erogato " + istepcount).Message,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff,2)});              
                        case 5:
                            // Minitank non rilevata o vuota
                            return (new QtaError(){Error=this.LogAndException("Comando Supply, codice d'errore " + iRetCode + ":Minitank non rilevata o vuoto, erogato " + istepcount).Message,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff,2)});                            
                        case 6:
                            // Bussolotto non rilevato o vuoto
                            return (new QtaError(){Error=this.LogAndException("Comando Supply, codice d'errore " + iRetCode + ":Bussolotto non rilevato o vuoto, erogato " + istepcount).Message,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff,2)});                            
                        case 7:
                            // Chiave rilevata o non rilevata secondo gestione
                            return (new QtaError(){Error=this.LogAndException("Comando Supply, codice d'errore " + iRetCode + ":Errore chiave, erogato " + istepcount).Message,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff,2)});                                                        
                        // Every other non-zero code lands here, including the sensor codes 3 and
                        // 4.
                        default:
                        return 
                        (new QtaError()
                        { Error = 
                            this.LogAndException("Comando Supply, codice d'errore " + iRetCode + " erogato " + istepcount).Message, 
                            qta = Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff, 2) 
                        });
                    }
                    // i codici di ritorno dagli eventi sensore 3 e 4 per le logiche "keyTakeAway"(rilevata chiave default all'inserimento)
                    // e "keyTakeAwayInverted"(non rilevata chiave all'inserimento) non vengono gestiti, non essendo utilizzate le suddette logiche

                }
                else
                {
                    // il dispenser non comunica alcuna risposta
                    if (DispenserAlnoraBinding.MD_GetLastError() != DispenserAlnoraBinding.E_TIMEOUT)
                        // errore generico di comunicazione
                        return (new QtaError(){Error=this.LogAndException("Comand Supply").Message,qta=0});
                    // comunica timeout se non sopraggiungono al contrario comunicazioni entro 30 sec.
                }

            } while (DateTime.Now < dt.AddMilliseconds(timeoutms));

            // se non è stata trovata la callback di erogazione terminata, anche se il dispenser continua a comunicare risultati parziali, si genera errore
            return (new QtaError(){Error=this.LogAndException("Comando Supply fallito, per timeout ").Message,qta=0});

        }
        #endregion

        #region CleanUp
        /// <summary>
        /// Same formula as SupplyDuration but with the CleanUp settings, so the same rounding to
        /// whole steps applies.
        /// </summary>
        public double CleanUpDuration(double volume)
        {
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));
            return TalneRen.Properties.Settings.Default.Dispenser_CleanUpInitDuration + istepvol * TalneRen.Properties.Settings.Default.Dispenser_CleanDurationCoeff;
        }

        /// <summary>
        /// A MaxCleanup above 0 caps the volume, so 80 with a cap of 50 becomes 50; a value of 0 or
        /// less means no cap. Unlike Supply, qta on success comes from the counted steps.
        /// </summary>
        public QtaError CleanUp(double volume)
        {
            if (TalneRen.Properties.Settings.Default.MaxCleanup > 0)
                if (volume > TalneRen.Properties.Settings.Default.MaxCleanup)
                    volume = TalneRen.Properties.Settings.Default.MaxCleanup;
                    
            // we use single step mode here because the dispenser allows this function.

            // we compute pulses to disperse
            double durationmls = CleanUpDuration(volume);
            // The window is five times the estimate, the same rule as in Supply.
            double durationms = durationmls * 5;
            int istepvol = Convert.ToInt32(Math.Round(volume * TalneRen.Properties.Settings.Default.Dispenser_Coeff, 0));

            try
            {
                // si inizializza il comando di erogazione
                if (DispenserAlnoraBinding.MD_CleanUpInit(istepvol) == 0)
                    return (new QtaError(){Error=this.LogAndThrowLastError("CleanUp").Message,qta=0});
            }
            catch (Exception ex)
            {
                return (new QtaError() { Error = ex.Message, qta = 0 });
            }

            // si calcola un template datetime per la scadenza del metodo
            DateTime dt = DateTime.Now;
            // si effettuano i check in successione fino ad ottenere codice di ritorno di erogazione terminata
            do
            {
                int iRetCode = 0;
                int istepcount = 0;
                int status = DispenserAlnoraBinding.MD_CleanUpCheck(ref iRetCode, ref istepcount);
                // it returns false if no data is returned, then loop
                if (status != 0)
                {
                    // errore generico
                    if (iRetCode == -1)
                        return (new QtaError(){Error=this.LogAndException("Comando CleanUp, codice d'errore -1").Message,qta=0});

                    // Code -1 is tested first and reports qta 0. Codes 0 and 6 both count as
                    // completed with no error.
                    if (iRetCode == 0)
                        // callback di erogazione terminata, proses the data
                        return (new QtaError(){Error=null,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff, 2)});

                    // per gestire il problema dell'incoerenza del codice restituito
                    if (iRetCode == 6)
                        return (new QtaError(){Error=null,qta=Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff, 2)});
                    
                        // errore in comando di erogazione acqua
                    return 
                        (new QtaError()
                        { Error = this.LogAndException("Comando CleanUp, codice d'errore " + iRetCode + " erogato " + istepcount).Message, 
                            qta = Math.Round((double)istepcount / TalneRen.Properties.Settings.Default.Dispenser_Coeff, 2) 
                        });
                }
                else
                {
                    // A communication error other than a timeout ends with qta 0, whatever steps
                    // had been reported before.
                    if (DispenserAlnoraBinding.MD_GetLastError() != DispenserAlnoraBinding.E_TIMEOUT)
                        // errore generico
                        return (new QtaError() { Error = this.LogAndException("Comand CleanUp").Message, qta = 0 });
                    // timeout, wait for a while, try again
                }
            } while (dt.AddMilliseconds(durationms) > DateTime.Now);
            // A timeout also reports qta 0, so partial counts from earlier answers are dropped.
            return (new QtaError(){Error=this.LogAndException("Comando CleanUp fallito, per timeout ").Message,qta=0});
        }
        #endregion

        #region Wash
        public double WashDuration()
        {
            return TalneRen.Properties.Settings.Default.Dispenser_WashDuration;
        }

        /// <summary>
        /// Throws on every failure. The polling window is five times WashDuration, read as
        /// milliseconds.
        /// </summary>
        public void Wash()
        {

            // si stima una durata per l'erogazione di acqua
            double duration = WashDuration();
            double durationms = duration * 5;

            try
            {
                // si inizializza il comando di erogazione del lavaggio
                if (DispenserAlnoraBinding.MD_WashInit() == 0)
                    throw (this.LogAndThrowLastError("Wash"));
            }
            catch (Exception ex)
            {
                throw (ex);
            }

            // si calcola un template datetime per la scadenza del metodo
            DateTime dt = DateTime.Now;

            // si effettuano i check in successione fino ad ottenere codice di ritorno di erogazione terminata
            do
            {
                int iRetCode = 0;
                int status = DispenserAlnoraBinding.MD_WashCheck(ref iRetCode);

                // Only code 0 counts as success, and any other code throws at once.
                if (status != 0)
                {
                    // il dispenser comunica una risposta o un errore
                    // si registra il risultato del conteggio in quote di step
                            switch (iRetCode)
                            {
                                case 0:
                                    // erogazione completata
                                    return;
                                default:
                                    throw (this.LogAndException("Comando Wash, codice d'errore " + iRetCode));
                            }
                }
                else
                {
                    if (DispenserAlnoraBinding.MD_GetLastError() != DispenserAlnoraBinding.E_TIMEOUT)
                        // errore generico di comunicazione
                        throw (this.LogAndThrowLastError("Comando Wash"));
                }

            } while (dt.AddMilliseconds(durationms) > DateTime.Now);

            // se non è stata trovata la callback di erogazione terminata, anche se il dispenser continua a comunicare risultati parziali, si genera errore
            throw (this.LogAndException("Comando Wash fallito, per timeout "));

        }
        #endregion

        #region Sensore
        /// <summary>
        /// The device must answer 0 or 1, and 1 maps to true. Any other value is taken as an error
        /// code and thrown.
        /// </summary>
        public bool ReadSensor(int idSensor)
        {
            // definisce la funzione che interroga i sensori e ritorna un valore

            // si rilevano i valori univoci dai sensori selezionati
            int pvalore = 0;
            if (DispenserAlnoraBinding.MD_ReadSensors(idSensor, ref pvalore) == 0)
                throw (this.LogAndThrowLastError("Comando ReadSensor"));

            if (pvalore != 0 && pvalore != 1)
                throw (this.LogAndException("Comando ReadSensor, codice errore " + pvalore));

            else
                return (pvalore == 1);

        }
        #endregion
    }
}
