/*
 * Runs a Fleck WebSocket server that takes JSON signing commands and replies with a signature, a
 * signed document or an error string. Each message is parsed once to check its command, then
 * passed to dispatchByteArray for a binary reply or to dispatchString for a text reply. Both
 * methods parse the message again and branch on the upper-cased command. The branches capture a
 * handwritten signature through the Florentis controls, sign text hashes or PDFs through a remote
 * signing web service, or sign a PDF with a hardware-backed certificate using iTextSharp. Failures
 * come back as marker strings, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Fleck;
using Florentis;
using Newtonsoft.Json;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;
using TalneRen.ArubaSignService;
using TalneRen.Dispenser;
using TalneRen.Printer;

namespace TalneRen
{
    class webSocketListener
    {


        private Boolean Continue = true;
        /// <summary>
        /// Set back to null inside the task when the server cannot start, so a null value after
        /// startup means nothing is listening.
        /// </summary>
        public Task listenerTask = null;
        Task moduleListenerTask = null;

        WebSocketServer server = null;

        public void Stop()
        {
        }

        /// <summary>
        /// Every entry goes to Utils.Log with the file named by the ClientService_logfile setting.
        /// </summary>
        private void log(string message)
        {
            Utils.Log(Properties.Settings.Default.ClientService_logfile, message);
        }

        /// <summary>
        /// Builds and starts a task that opens the server at the WebSocketSeverAddr setting.
        /// Fleck's Start binds the address, registers the per-connection callbacks and returns. The
        /// task body therefore ends quickly, while connections go on being served by Fleck.
        /// </summary>
        public webSocketListener(IDispenser dispenser, IPrinter printer)
        {

            // attivazione del listener

            listenerTask = new Task(() =>
            {
                server = new WebSocketServer(Properties.Settings.Default.WebSocketSeverAddr);
                try
                {
                    // Each connection gets its own open, message and close callbacks, and nothing
                    // in them is shared between connections.
                    server.Start(socket =>
                    {
                        socket.OnOpen = () =>
                        {
                            log("web socket " + socket.ConnectionInfo.Host + ": connection open");
                        };
                        socket.OnMessage = message =>
                        {
                            try
                            {
                                // This first parse only reads the command, and the dispatch
                                // methods parse the same text again. A missing command replies
                                // "*ERROR*90", while JSON that cannot be parsed reaches the catch
                                // and replies "*ERROR*00".
                                signdata msg = JsonConvert.DeserializeObject<signdata>(message);
                                if (msg.command == null)
                                {
                                    socket.Send("*ERROR*90");
                                    log("Errore nella deserializzazione del messaggio WebSocket: command is null ");
                                    return;
                                }
                                // Only FIRMAGRAFOMETRICA2 gets a binary frame; every other
                                // command, including unknown ones, goes to dispatchString and gets
                                // a text reply.
                                if (msg.command.ToUpper() == "FIRMAGRAFOMETRICA2")
                                    socket.Send(dispatchByteArray(message));
                                else
                                    socket.Send(dispatchString(message));


                            }
                            catch (Exception ex)
                            {
                                socket.Send("*ERROR*00");
                                log("Errore nella deserializzazione del messaggio WebSocket: " + ex.Message + " message length: " + message.Length);
                            }
                        };
                        socket.OnClose = () =>
                        {
                            log("web socket " + socket.ConnectionInfo.Host + ": connection close");
                        };

                    });


                }
                catch (Exception e)
                {
                    log("Attenzione: TalneRen è già in esecuzione, terminarlo prima di avviarlo nuovamente; " + e.Message);
                    // Start throws when the address cannot be bound, and clearing the field is the
                    // only trace of that failure besides the log.
                    listenerTask = null;
                }
            });

            listenerTask.Start();
        }

        /// <summary>
        /// Handles only FIRMAGRAFOMETRICA2: it shows the capture dialog and returns the PNG bytes
        /// of the signature. Any other command, a capture that does not succeed, or an exception
        /// returns null.
        /// </summary>
        public byte[] dispatchByteArray(string message)
        {
            byte[] FirmaGrafo = null;
            try
            {
                signdata msg = JsonConvert.DeserializeObject<signdata>(message);
                log("websocket: recived message " + msg.command);
                switch (msg.command.ToUpper())
                {
                    case "FIRMAGRAFOMETRICA2":
                        {
                            string txtTitolare = msg.who;
                            // The escaped colon in HH\:mm is written literally instead of as the
                            // culture's time separator. The line therefore reads "Data/ora firma:
                            // ", then the dd/MM/yy HH:mm time, then the reason text.
                            string txtFirma = "Data/ora firma: " + string.Format("{0:dd/MM/yy HH\\:mm}", System.DateTime.Now) + " " + msg.why;
                            string strTmStmp = "";
                            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                            {
                                // The Base64 SHA-1 of the signer name joined with the dated reason
                                // is passed to the capture as its fourth argument. This ties the
                                // signature to exactly that text, so any change to who or why
                                // changes this value.
                                strTmStmp = Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(txtTitolare + txtFirma)));
                            }
                            FirmaGrafo = null;

                            SigCtl sigCtl = new SigCtl();
                            DynamicCapture sigCapture = new DynamicCapture();
                            // Capture returns when the dialog closes. Every result other than
                            // DynCaptOK, whether cancelled or failed, is handled the same way.
                            DynamicCaptureResult dlgRes = sigCapture.Capture(sigCtl, txtTitolare, txtFirma, strTmStmp);
                            if (dlgRes == DynamicCaptureResult.DynCaptOK)
                            {
                                log("signature captured successfully");
                                // Get the cloned signature object
                                SigObj sigObj = (SigObj)sigCtl.Signature;

                                // Renders into memory as a 150 by 100 PNG; the null first argument
                                // means no file is written by the render itself.
                                FirmaGrafo = (byte[])sigObj.RenderBitmap(null, 150, 100, "image/png", 1, 0xff0000, 0xFFFFFF, 10, 10,
                                                               (RBFlags)0x480800);
                                // A copy is also saved as Firma.png in the working directory,
                                // encrypted with DPAPI under the current user's scope. It is
                                // replaced on each successful capture.
                                System.IO.File.WriteAllBytes("Firma.png", ProtectedData.Protect(FirmaGrafo, null, DataProtectionScope.CurrentUser));
                            }
                            else
                            {
                                FirmaGrafo = null; //firma fallita
                            }
                        }
                        break;
                    default:
                        break;
                }
                return FirmaGrafo;
            }
            catch (Exception ex)
            {
                log("web socket dispatch error: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Handles every command except the binary one and returns a string. The string is a Base64
        /// payload, a JSON list, a remote return code or an error marker. Unknown commands and most
        /// exceptions give "*ERROR* 99".
        /// </summary>
        public string dispatchString(string message)
        {
            string risposta = "";
            bool isErr = false;
            try
            {
                signdata msg = JsonConvert.DeserializeObject<signdata>(message);
                log("websocket: recived message " + msg.command);
                switch (msg.command.ToUpper())
                {
                    case "FIRMAGRAFOMETRICA":
                        {
                            string txtTitolare = msg.who;
                            string txtFirma = "Data/ora firma: " + string.Format("{0:dd/MM/yy HH\\:mm}", System.DateTime.Now) + " " + msg.why;
                            string strTmStmp = "";
                            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                            {
                                strTmStmp = Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(txtTitolare + txtFirma)));
                            }
                            byte[] FirmaGrafo = null;

                            SigCtl sigCtl = new SigCtl();
                            DynamicCapture sigCapture = new DynamicCapture();
                            DynamicCaptureResult dlgRes = sigCapture.Capture(sigCtl, txtTitolare, txtFirma, strTmStmp);
                            if (dlgRes == DynamicCaptureResult.DynCaptOK)
                            {
                                log("signature captured successfully");
                                // Get the cloned signature object
                                SigObj sigObj = (SigObj)sigCtl.Signature;

                                FirmaGrafo = (byte[])sigObj.RenderBitmap(null, 150, 100, "image/png", 1, 0xff0000, 0xFFFFFF, 10, 10,
                                                               (RBFlags)0x480800);
                                // Unlike the binary variant, the PNG goes back as Base64 text and
                                // nothing is written to disk.
                                risposta = Convert.ToBase64String(FirmaGrafo, Base64FormattingOptions.None);
                            }
                            else
                            {
                                // isErr is set before throwing, so the catch below replies
                                // "error#tavoletta grafometrica non trovata." instead of the
                                // generic code, whatever the capture result was.
                                isErr = true;
                                throw new System.Exception("tavoletta grafometrica non trovata.");
                            }
                        }
                        break;
                    case "FIRMAREMOTATESTO":
                        risposta = FirmaRemotaTesto(msg);
                        break;

                    case "FIRMAPDFGRAFOMETRICA":
                        risposta = FirmaPdfGrafometrica(msg);
                        break;

                    case "FIRMAREMOTAPDF":
                        risposta = FirmaRemotaFile(msg);
                        break;

                    case "FIRMAPDFSMARTCARD":
                        // msg.testo must hold Base64 PDF bytes; text that is not valid Base64
                        // throws here and ends as "*ERROR* 99".
                        byte[] filetoSign = Convert.FromBase64String(msg.testo);
                        risposta = sign_with_smartcard(filetoSign);

                        break;

                    case "FIRMAREMOTAMULTIPLATESTO":
                        var diari = FirmaTestoMultipla(msg);
                        bool isErore;
                        // A single result shorter than 10 characters counts as a failure, because
                        // error entries carry a short code while successes carry a Base64 PKCS#7
                        // blob. For example, the catch-all entry "95" becomes "*ERROR* 95". With
                        // two or more entries nothing is marked, so a failed item shows only by
                        // its empty Guid.
                        if (diari.Count == 1)
                        {
                            isErore = diari[0].testo.Length < 10;
                        }
                        else isErore = false;

                        if (isErore)
                        {
                            diari[0].testo = "*ERROR* " + diari[0].testo.Trim();
                            Console.WriteLine("Errore nel processo di firma: " + diari[0].testo.Trim());
                        }
                        else
                            Console.WriteLine("Testi firmato con successo.");

                        risposta = JsonConvert.SerializeObject(diari);

                        break;

                    default:
                        risposta = "*ERROR* 99";
                        break;
                }
            }
            catch (Exception ex)
            {
                risposta = "*ERROR* 99";
                // Only the tablet branch sets isErr, so exceptions from the remote, smart card or
                // PDF branches keep "*ERROR* 99".
                if (isErr)
                    risposta = "error#" + ex.Message;
                log("web socket dispatch error: " + ex.Message);
            }
            return risposta;
        }

        /// <summary>
        /// Signs several texts in one remote session opened with the message credentials and pin.
        /// Each text's UTF-8 bytes are hashed with SHA-256, and the hash is sent as a detached
        /// PKCS#7 hash-signing request. Results follow input order: a success carries the text's id
        /// and the Base64 signature, while a refusal carries Guid.Empty and the service return
        /// code.
        /// </summary>
        public List<diari> FirmaTestoMultipla(signdata msg)
        {
            List<diari> risposta = new List<diari>();
            byte[] testohash;
            try
            {
                ArubaSignServiceClient objws = new ArubaSignServiceClient();
                var sha256 = SHA256.Create();
                ArubaSignService.auth auth = new ArubaSignService.auth();
                auth.user = msg.username;
                auth.userPWD = msg.password;
                auth.typeHSM = "COSIGN";
                auth.typeOtpAuth = "ciditech";
                auth.otpPwd = msg.pin;
                // OPENSESSION
                string sid = objws.opensession(auth);

                // Every request carries the session id from opensession along with the full
                // identity block, and only one session is opened for the whole list.
                for (int i = 0; i < msg.testi.Count; i++)
                {
                    testohash = sha256.ComputeHash(Encoding.UTF8.GetBytes(msg.testi[i].testo));

                    ArubaSignService.pkcs7signV2Request signRequest = new ArubaSignService.pkcs7signV2Request();
                    signRequest.SignRequestV2 = new ArubaSignService.signRequestV2();
                    signRequest.SignRequestV2.binaryinput = testohash;
                    signRequest.SignRequestV2.certID = "AS0";
                    signRequest.SignRequestV2.identity = new ArubaSignService.auth();
                    signRequest.SignRequestV2.identity.otpPwd = msg.pin;
                    signRequest.SignRequestV2.identity.typeHSM = "COSIGN";
                    signRequest.SignRequestV2.identity.typeOtpAuth = "ciditech";
                    signRequest.SignRequestV2.identity.user = msg.username;
                    signRequest.SignRequestV2.identity.userPWD = msg.password;
                    signRequest.SignRequestV2.requiredmark = false;
                    signRequest.SignRequestV2.transport = ArubaSignService.typeTransport.BYNARYNET;
                    signRequest.SignRequestV2.transportSpecified = true;
                    signRequest.detached = true;
                    signRequest.returnder = false;
                    signRequest.SignRequestV2.session_id = sid;

                    ArubaSignService.signReturnV2 r = objws.pkcs7signhash(signRequest.SignRequestV2, false);
                    Console.WriteLine("Risposta dal server Aruba: " + (r.description));
                    if (r.status != "OK")
                    {
                        diari diario = new diari();
                        diario.id = Guid.Empty;
                        diario.testo = r.return_code;
                        risposta.Add(diario);
                    }
                    else
                    {
                        diari diario = new diari();
                        diario.id = msg.testi[i].id;
                        diario.testo = Convert.ToBase64String(r.binaryoutput);
                        risposta.Add(diario);
                    }
                }
                // The session is closed only when the loop finishes; an exception skips this call.
                objws.closesession(auth, sid);
                return risposta;
            }
            catch (Exception)
            {
                diari diario = new diari();
                diario.id = Guid.Empty;
                diario.testo = "95";
                risposta.Add(diario);
                return risposta;
            }
        }

        /// <summary>
        /// Sends the whole decoded PDF, not a hash, for a PAdES-BES signature with the text
        /// "firmato digitalmente" on page 1 at 100,100. It returns the signed PDF as Base64, the
        /// return code on refusal, or "*ERROR*91" when no code comes back or the call throws.
        /// </summary>
        public string FirmaRemotaFile(signdata msg)
        {
            try
            {
                byte[] pdfdoc = Convert.FromBase64String(msg.testo);
                ArubaSignServiceClient objws = new ArubaSignService.ArubaSignServiceClient();

                ArubaSignService.pdfSignApparence apparence = new ArubaSignService.pdfSignApparence();

                ArubaSignService.pkcs7signV2Request signRequest = new ArubaSignService.pkcs7signV2Request();
                signRequest.SignRequestV2 = new ArubaSignService.signRequestV2();
                signRequest.SignRequestV2.binaryinput = pdfdoc;
                signRequest.SignRequestV2.certID = "AS0";
                signRequest.SignRequestV2.identity = new ArubaSignService.auth();
                signRequest.SignRequestV2.identity.otpPwd = msg.pin;
                signRequest.SignRequestV2.identity.typeHSM = "COSIGN";
                signRequest.SignRequestV2.identity.typeOtpAuth = "ciditech";
                signRequest.SignRequestV2.identity.user = msg.username;
                signRequest.SignRequestV2.identity.userPWD = msg.password;
                signRequest.SignRequestV2.requiredmark = false;
                signRequest.SignRequestV2.transport = ArubaSignService.typeTransport.BYNARYNET;
                signRequest.SignRequestV2.transportSpecified = true;
                signRequest.detached = true;
                signRequest.returnder = false;

                apparence.page = 1;
                apparence.testo = "firmato digitalmente";
                apparence.location = "";
                apparence.leftx = 100;
                apparence.lefty = 100;

                ArubaSignService.signReturnV2 r = objws.pdfsignatureV2(signRequest.SignRequestV2, apparence, ArubaSignService.pdfProfile.PADESBES, null, null);
                Console.WriteLine("Risposta dal server Aruba: " + (r.description));
                // A non-empty description is logged as an error even when the status is OK.
                if (r.description != null && r.description != "")
                    log("FirmaRemotaFile: errore in invio file PDF ad Aruba: " + r.description);
                if (r.status != "OK")
                {
                    if (r.return_code != null)
                        return r.return_code;
                    else
                        return "*ERROR*91";
                }
                else
                    return Convert.ToBase64String(r.binaryoutput);
            }
            catch (Exception e)
            {
                log("FirmaRemotaFile: errore in invio file PDF ad Aruba: " + e.Message);
                return "*ERROR*91";
            }
        }

        //Converts the Password to a Secure String
        private SecureString GetSecurePin(string PinCode)
        {
            var sstr = new SecureString();
            char[] chArr = PinCode.ToCharArray();
            foreach (char c in chArr)
            {
                sstr.AppendChar(c);
            }
            return sstr;
        }

        /// <summary>
        /// Reads the provider and key container names from appSettings. It searches the current
        /// user's store for a certificate whose private key sits on a hardware CSP with exactly
        /// those names. It returns "*ERROR*2" if either setting is empty and "*ERROR*3" if nothing
        /// matches; otherwise it returns SignPdfWithThisCert's result.
        /// </summary>
        public string sign_with_smartcard(byte[] file)
        {
            string prov_name = ConfigurationManager.AppSettings.Get("SignProviderName");
            string container = ConfigurationManager.AppSettings.Get("KeyContainerName");
            string pin_code = "";

            if (pin_code != "")
            {
                SecureString secpin = GetSecurePin(pin_code);

                CspParameters cspparam = new CspParameters(1, prov_name, container,
                                        new CryptoKeySecurity(), secpin);

                try
                {
                    var rsa = new RSACryptoServiceProvider(cspparam);
                }
                catch (Exception ep)
                {
                    Console.WriteLine("Crypto error: " + ep.Message);
                    return "*ERROR*1";
                }
            }

            // Given only a location, X509Store opens the personal (My) store; read-only access is
            // enough to list certificates and reach their keys.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2 CertFinded = null;

            if (prov_name != "" && container != "")
            {
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (cert.HasPrivateKey)
                    {
                        RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)cert.PrivateKey;

                        if (rsa != null)
                        {
                            // Keys not on a hardware device are skipped, even when their container
                            // and provider names match.
                            if (rsa.CspKeyContainerInfo.HardwareDevice == true)
                            {
                                // compare devicename and key container name is requested
                                // If key container and device name are correct the return it
                                if (rsa.CspKeyContainerInfo.KeyContainerName == container
                                    && rsa.CspKeyContainerInfo.ProviderName == prov_name)
                                {
                                    // The first match wins; later certificates with the same names
                                    // are never examined.
                                    CertFinded = cert;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (CertFinded == null)
                {
                    Console.WriteLine("Certificate not found");
                    return "*ERROR*3";
                }
                else
                {
                    Console.WriteLine("Certificate found: " + CertFinded.SubjectName.Name);
                    return SignPdfWithThisCert(CertFinded, file);
                }
            }
            else
            {
                Console.WriteLine("You must set Provider Name and Key Container Name");
                return "*ERROR*2";
            }
        }


        /// <summary>
        /// Signs the PDF with the certificate's private key and returns the result as Base64, or
        /// "*ERROR*4" on any failure. The chain holds only the signer certificate, converted to
        /// BouncyCastle form, and no CRL, OCSP or timestamp client is passed.
        /// </summary>
        public string SignPdfWithThisCert(X509Certificate2 cert, byte[] file)
        {
            try
            {
                // .NET X509Certificate
                var bcCertParser = new Org.BouncyCastle.X509.X509CertificateParser();
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[]
                {bcCertParser.ReadCertificate(cert.RawData)};

                // attention: .NET framework uses "SHA-n" but Windows-based uses "SHAn"
                IExternalSignature pks = new iTextSharp.text.pdf.security.X509Certificate2Signature(cert, "SHA-256");

                const string reason = "Convalida documento";

                PdfReader reader = new PdfReader(file);

                using (var stream = new MemoryStream())
                {
                    // The '\0' keeps the input's PDF version, and the signed output is written
                    // into the memory stream.
                    using (var stamper = PdfStamper.CreateSignature(reader, stream, '\0'))
                    {
                        PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                        appearance.Reason = reason;

                        // The visible field is a 1 by 1 rectangle on page 1 that shows only the
                        // description text.
                        appearance.SetVisibleSignature(new Rectangle(1, 1), 1, null);
                        appearance.SignatureRenderingMode = PdfSignatureAppearance.RenderingMode.DESCRIPTION;

                        // Creates a detached CAdES signature; an estimated size of 0 lets iText
                        // choose how much space to reserve.
                        MakeSignature.SignDetached(appearance, pks, chain, null, null, null,
                                    0, CryptoStandard.CADES);

                        Console.WriteLine("Done");
                        reader.Close();
                    }

                    // The bytes are read after the stamper's block has ended, once the signed
                    // document has been written out.
                    return Convert.ToBase64String(stream.ToArray());
                }

            }
            catch (Exception e)
            {
                Console.WriteLine("Error in sign with smartcard: " + e.Message);
                return "*ERROR*4";
            }
        }

        /// <summary>
        /// Signs the SHA-256 of the text's UTF-8 bytes in one remote call, without opening a
        /// session. It returns the Base64 PKCS#7 or the return code. There is no local catch, so
        /// exceptions reach dispatchString and become "*ERROR* 99".
        /// </summary>
        public string FirmaRemotaTesto(signdata msg)
        {
            byte[] testohash;

            ArubaSignServiceClient objws = new ArubaSignService.ArubaSignServiceClient();
            var sha256 = SHA256.Create();
            testohash = sha256.ComputeHash(Encoding.UTF8.GetBytes(msg.testo));
            ArubaSignService.pkcs7signV2Request signRequest = new ArubaSignService.pkcs7signV2Request();
            signRequest.SignRequestV2 = new ArubaSignService.signRequestV2();
            signRequest.SignRequestV2.binaryinput = testohash;
            signRequest.SignRequestV2.certID = "AS0";
            signRequest.SignRequestV2.identity = new ArubaSignService.auth();
            signRequest.SignRequestV2.identity.otpPwd = msg.pin;
            signRequest.SignRequestV2.identity.typeHSM = "COSIGN";
            signRequest.SignRequestV2.identity.typeOtpAuth = "ciditech";
            signRequest.SignRequestV2.identity.user = msg.username;
            signRequest.SignRequestV2.identity.userPWD = msg.password;
            signRequest.SignRequestV2.requiredmark = false;
            signRequest.SignRequestV2.transport = ArubaSignService.typeTransport.BYNARYNET;
            signRequest.SignRequestV2.transportSpecified = true;
            signRequest.detached = true;
            signRequest.returnder = false;

            ArubaSignService.signReturnV2 r = objws.pkcs7signhash(signRequest.SignRequestV2, false);
            log("Firma utente: " + msg.username + " Risposta dal server Aruba: " + r.description);
            if (r.status != "OK")
                return r.return_code;
            else
                return Convert.ToBase64String(r.binaryoutput);
        }

        /// <summary>
        /// Captures a handwritten signature tied to the document and stamps its image onto the PDF.
        /// It returns the stamped PDF as Base64, or "*ERROR1*" when the capture does not succeed or
        /// the PDF cannot be read or stamped.
        /// </summary>
        public string FirmaPdfGrafometrica(signdata msg)
        {
            byte[] arrByteFile = null;
            try
            {
                // The text is read as Base64 first; if that fails, its raw UTF-8 bytes are used
                // and must already form a PDF for stamping to succeed.
                arrByteFile = Convert.FromBase64String(msg.testo);
            }
            catch (Exception)
            {
                arrByteFile = System.Text.Encoding.UTF8.GetBytes(msg.testo);
            }
            string strData;
            using (SHA1CryptoServiceProvider sha1Hasher = new SHA1CryptoServiceProvider())
            {
                // The SHA-1 of the file bytes goes to the capture, tying the signature to this
                // exact document. Unlike the other capture branches, why is passed as is, without
                // the date prefix.
                strData = Convert.ToBase64String(sha1Hasher.ComputeHash(arrByteFile));
            }


            SigCtl oSigCtl = new SigCtl();
            var oDynCapt = new DynamicCapture();
            var dlgRet = oDynCapt.Capture(oSigCtl, msg.who, msg.why, strData);

            if (dlgRet == DynamicCaptureResult.DynCaptOK)
            {
                Console.WriteLine("signature captured successfully!");
                SigObj imgSig = (SigObj)oSigCtl.Signature;
                try
                {
                    byte[] imgByteFirma = (byte[])imgSig.RenderBitmap(null, 150, 100, "image/png", 1, 0x000000, 0xFFFFFF,
                        10, 10, (RBFlags)0x590800);

                    PdfReader pdfReader = new PdfReader(arrByteFile);
                    using (var outputStream = new MemoryStream())
                    {
                        using (var stamper = new PdfStamper(pdfReader, outputStream))
                        {
                            var image = iTextSharp.text.Image.GetInstance(imgByteFirma);
                            // Coordinates are PDF points from the lower-left corner, so the image
                            // sits at the bottom edge, 400 points from the left.
                            image.SetAbsolutePosition(400, 1);
                            // GetOverContent draws above the existing content, and since page
                            // numbers start at 1, NumberOfPages selects the last page only.
                            stamper.GetOverContent(pdfReader.NumberOfPages).AddImage(image);

                        }
                        // Read after the stamper is disposed, which is when the stamped PDF has
                        // been fully written to the stream.
                        return Convert.ToBase64String(outputStream.ToArray());
                    }
                }
                catch (Exception exe) { Console.WriteLine(exe.Message); }
            }
            return "*ERROR1*";
        }

    }
}
