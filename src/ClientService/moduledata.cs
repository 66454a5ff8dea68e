/*
 * Data holder for a named module: a list of modulefields name/content pairs plus a firmaPngBase64
 * string. Properties are plain get/set wrappers with no validation, defaults or copying.
 */
using System;
using System.Collections.Generic;

namespace TalneRen
{
    public class moduledata
    {
        private string _modulename;
        private List<modulefields> _modulefields;
        private String _firmaPngBase64;

        public string modulename
        {
            get
            {
                return _modulename;
            }

            set
            {
                _modulename = value;
            }
        }

        /// <summary>
        /// The public name modfields differs from the backing field _modulefields; serializers that
        /// read public properties, such as XmlSerializer, use modfields. The list is returned by
        /// reference and stays null until set.
        /// </summary>
        public List<modulefields> modfields
        {
            get
            {
                return _modulefields;
            }

            set
            {
                _modulefields = value;
            }
        }

        public String firmaPngBase64
        {
            get
            {
                return _firmaPngBase64;
            }

            set
            {
                _firmaPngBase64 = value;
            }
        }
    }
}
