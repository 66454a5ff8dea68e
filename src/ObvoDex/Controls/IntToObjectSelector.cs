/*
 * Returns Obj only when the bound value and the ConverterParameter parse to the same integer. In
 * every other case, including unparsable or null input, it returns UnsetValue, so the binding
 * falls back.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace TalneRen
{
    public class IntToObjectSelector : IValueConverter 
    {
        private object _Obj = null;

        public object Obj
        {
            get { return _Obj; }
            set { _Obj = value; }
        }

        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            int num1 = 0;
            int num2 = 0;

            if ((parameter == null) || value == null || !int.TryParse(value.ToString(), out num2) || !int.TryParse(parameter.ToString(),out num1))
                return DependencyProperty.UnsetValue;

            // For example, parameter "2" with value 2 returns Obj, while value 3 returns
            // UnsetValue.
            if (num1 == num2)
                return Obj;

            return DependencyProperty.UnsetValue;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
