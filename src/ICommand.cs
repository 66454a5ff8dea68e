/*
 * Defines two serializable data carriers: Command pairs a command name with a list of string
 * parameters, and Result returns an error message, a result value, its type and a device id, all
 * as strings. Both are marked for binary and data-contract serialization, with DataMember on each
 * public property.
 */
using System;
using System.Collections.Generic;

namespace TalneRen
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class  Command
    {
        private string _CommandName;
        /// <summary>
        /// The list is not created here, so Paramenter stays null until a caller assigns one.
        /// </summary>
        private List<string> _Paramenter;

        [System.Runtime.Serialization.DataMember]
        public string CommandName { get { return _CommandName; } set { _CommandName = value; } }
        [System.Runtime.Serialization.DataMember]
        public List<string> Paramenter { get { return _Paramenter; } set { _Paramenter = value; } }

    }


    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Result
    {
        private string _ErrorMessage;
        /// <summary>
        /// ResultValue is a plain string, so any typed result travels as text next to ResultType.
        /// </summary>
        private string _ResultValue;
        private string _ResultType;
        private string _IdDevice;



        [System.Runtime.Serialization.DataMember]
        public string ErrorMessage { get { return _ErrorMessage; } set { _ErrorMessage = value; } }
        [System.Runtime.Serialization.DataMember]
        public string ResultValue { get { return _ResultValue; } set { _ResultValue = value; } }
        [System.Runtime.Serialization.DataMember]
        public string ResultType { get { return _ResultType; } set { _ResultType = value; } }

        [System.Runtime.Serialization.DataMember]
        public string IdDevice { get { return _IdDevice; } set { _IdDevice = value; } }

    }
}
