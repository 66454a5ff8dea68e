/*
 * Data holder of string fields plus a list of diari entries. Each property is a plain get/set
 * wrapper, so nothing is validated, defaulted or copied, and each value stays null until assigned.
 */
using System.Collections.Generic;

namespace TalneRen
{
    public class signdata
    {
        private string _command;
        private string _username;
        private string _password;
        private string _pin;
        private string _idOpIns;
        /// <summary>
        /// A single text value; the testi list below holds diari entries that each carry their own
        /// testo and id.
        /// </summary>
        private string _testo;
        private string _who;
        private string _why;

        /// <summary>
        /// This list is exposed by reference through testi, so callers that add to it change this
        /// object's list.
        /// </summary>
        private List<diari> _testi;

        /// <summary>
        /// A free string; nothing here restricts which values it may hold.
        /// </summary>
        public string command
        {
            get
            {
                return _command;
            }

            set
            {
                _command = value;
            }
        }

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

        public string testo
        {
            get
            {
                return _testo;
            }

            set
            {
                _testo = value;
            }
        }

        /// <summary>
        /// who and why are independent strings; nothing links either one to command or to the
        /// entries in testi.
        /// </summary>
        public string who
        {
            get
            {
                return _who;
            }

            set
            {
                _who = value;
            }
        }

        public string why
        {
            get
            {
                return _why;
            }

            set
            {
                _why = value;
            }
        }

        public List<diari> testi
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
