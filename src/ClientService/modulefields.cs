/*
 * Name/content string pair used as the element type of moduledata.modfields; both properties
 * simply get and set their backing fields, with no validation.
 */
namespace TalneRen
{
    public class modulefields
    {
        private string _name;
        private string _content;

        public string name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string content
        {
            get
            {
                return _content;
            }

            set
            {
                _content = value;
            }
        }
    }
}
