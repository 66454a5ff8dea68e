/*
 * Converts Booleans to other types. BooleanToIntConverterPar maps true/false to two integers
 * encoded in the ConverterParameter and maps them back. BooleanToVisibilityConverter maps to
 * Visible/Collapsed, optionally inverted, and only in one direction.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace TalneRen
{
    public class BooleanToIntConverterPar : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value == null) || !(value is Boolean) || parameter == null || !(parameter is string)) return null;
            Boolean b = (Boolean)value;
            string par = parameter as string;

            int trueInt = 0;
            int falseInt = 1;

            // The parameter has the form "true_false": "1_0" maps true to 1 and false to 0, and
            // extra segments such as "1_0_5" are ignored. The initial 0 and 1 are not fallbacks,
            // because a failed TryParse overwrites them.
            if (!(par == "" || par.Split('_').Length < 2) && int.TryParse(par.Split('_')[0], out trueInt) && int.TryParse(par.Split('_')[1], out falseInt))
                return b ? trueInt : falseInt;

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null || !(parameter is string)) return null;

            int num = 0;

            if (!int.TryParse(value.ToString(), out num)) return null;

            string par = parameter as string;

            int trueInt = 0;
            int falseInt = 1;

            if (par == "" || par.Split('_').Length < 2 || !int.TryParse(par.Split('_')[0], out trueInt) || !int.TryParse(par.Split('_')[1], out falseInt))
                return null;
            
            // True is checked first, so with "1_1" the value 1 gives true. With "1_0" the value 2
            // matches neither and gives null.
            if (num == trueInt) 
                return true;

            if (num == falseInt) 
                return false;

            return null;
        }
    }

    public class BooleanToVisibilityConverter : IValueConverter 
    {
        private bool _invert;

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

                // Binding to any property that is not Visibility throws. A null value converts to
                // false, so it shows Collapsed unless InvertVisibility is set.
                if (targetType != typeof(Visibility))
                    throw new InvalidOperationException("Converter can only convert to value of type Visibility.");

                bool val = System.Convert.ToBoolean(value, culture);

                if (this.InvertVisibility)
                    val = !val;

                return (val ? Visibility.Visible : Visibility.Collapsed);

            
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

                // ConvertBack always throws, so only one-way bindings can use this converter.
                throw new InvalidOperationException("Converter cannot convert back.");

        }

        public bool InvertVisibility { 
            get 
            {
                return this._invert;            
            }
            set
            {
                this._invert = value;
            }
        }
    }
}
