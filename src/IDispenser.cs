/*
 * Declares the operations a dispenser offers: init and deinit, logging, priming, supply, cleanup,
 * wash and sensor reads, with duration estimates for the timed ones. It also defines QtaError,
 * which Supply and CleanUp return to pair an error message with the dispensed quantity; QtaError
 * converts to and from XML text with XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace TalneRen.Dispenser
{
    public interface IDispenser
    {
        void Init();
        void DeInit();
        bool IsInited();
        void Log(string Message);
        double PrimeDuration();
        void Prime();

        double SupplyDuration(double volume);
        QtaError Supply(double volume);

        double CleanUpDuration(double volume);
        QtaError CleanUp(double volume);

        double WashDuration();
        void Wash();

        bool ReadSensor(int idSensor);
    }



    public class QtaError
    {
        private string _Error;
        private double _qta;

        public string Error { get { return _Error; } set { _Error = value; } }
        public double qta { get { return _qta; } set { _qta = value; } }

        /// <summary>
        /// Without override this hides object.ToString, so calls through an object-typed reference
        /// return the default text, not XML.
        /// </summary>
        public string ToString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(QtaError));
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Input must be XML in the shape ToString writes; malformed text makes Deserialize throw.
        /// </summary>
        public static QtaError FromString(string input)
        {
            StringReader reader = new StringReader(input);
            XmlSerializer serializer = new XmlSerializer(typeof(QtaError));
            return (QtaError)serializer.Deserialize(reader);
        }


    }
}
