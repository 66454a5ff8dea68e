/*
 * Abbreviates the last word of a space-separated string to its uppercase initial, keeping the
 * other words; standalone "-" tokens and empty tokens are dropped. Non-string input gives
 * UnsetValue.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows;

namespace TalneRen
{
    public class CognomeNomeToShort : IValueConverter
    {
        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value==null || !(value is String)) 
                return DependencyProperty.UnsetValue ;

            string s = value.ToString();

            string[] revsplit = s.Split(' ').Reverse().Where(s2 => s2 != "" && s2 != "-").ToArray();

            // Words are matched by text, so "Aaa Bbb Ccc" becomes "Aaa Bbb C." and "Aaa Ccc Ccc"
            // becomes "Aaa C. C.". A single word stays as it is.
            return string.Join(" ", revsplit.Reverse().Select(s2 => ((revsplit.First() == s2 && revsplit.Last() != s2) ? s2.Substring(0, 1).ToUpper() + "." : s2)).ToArray());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
