/*
 * Reduced variant of signdata: the same username, password, pin and idOpIns strings and a list of
 * diari entries, but no command, who, why or single text value. Every property is a plain get/set
 * wrapper, so values stay null until assigned.
 */
using System.Collections.Generic;

namespace TalneRen
{
    public class signdata_multiple
    {
        private string _username;
        private string _password;
        private string _pin;
        private string _idOpIns;
        private List<diari> _testi;

        public string username
        {
            get
            {
                return _username;
            }

            set
            {
                _username = value;
            }
        }

        public string password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        public string pin
        {
            get
            {
                return _pin;
            }

            set
            {
                _pin = value;
            }
        }

        public string idOpIns
        {
            get
            {
                return _idOpIns;
            }

            set
            {
                _idOpIns = value;
            }
        }

        /// <summary>
        /// The list field _testi is exposed under the name testo, whereas signdata uses testo for a
        /// string and testi for the list; serializers reading public properties see this list as
        /// testo.
        /// </summary>
        public List<diari> testo
        {
            get
            {
                return _testi;
            }

            set
            {
                _testi = value;
            }
        }
    }
}
