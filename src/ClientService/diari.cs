/*
 * Plain data holder pairing a Guid id with a testo string; signdata and signdata_multiple carry
 * lists of it, and neither property validates its value.
 */
using System;

namespace TalneRen
{
    public class diari
    {
        private Guid _id;
        private string _testo;

        public Guid id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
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
    }
}
