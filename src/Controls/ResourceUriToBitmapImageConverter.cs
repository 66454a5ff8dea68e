/*
 * Builds a BitmapImage from a relative resource path taken from the bound value, or from
 * DefaultUri when the value is null. Any exception from building the Uri or the image is
 * swallowed, and null is returned.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows;

namespace TalneRen
{
    public class ResourceUriToBitmapImageConverter : IValueConverter
    {
        private  string _DefaultUri = "/ObvoDex;component/Images/appbar.image.ants.png";

        public string DefaultUri {
            get { return _DefaultUri; }
            set { _DefaultUri = value; }
                 
        }

        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage b = null;
            try
            {
                Uri uri = null;

                // The path is read from value.ToString(). An absolute URI string makes the
                // relative Uri constructor throw, which yields null.
                if (value == null)
                    uri = new Uri(DefaultUri, UriKind.Relative);
                else
                    uri = new Uri(value.ToString(), UriKind.Relative);

                b = new BitmapImage(uri);
            }
            catch (Exception)
            {

            }

            return b;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
