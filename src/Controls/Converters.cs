/*
 * Value converters for WPF bindings that turn bound values into booleans, Visibility values,
 * integers or integer text. Most of them have an Inverted property, set in XAML, that flips the
 * result. Several compare the bound value against a number given as the ConverterParameter. Each
 * instance keeps only its own settable properties, so one instance can serve many bindings. Eight
 * of the eleven converters throw from ConvertBack, so they only work on one-way bindings.
 */
namespace TalneRen
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Data;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Two-way mapping between an int property and a bool. Convert is true only when the value
    /// equals CheckedValue, so any value other than CheckedValue reads as false, including values
    /// that differ from UncheckedValue. ConvertBack writes CheckedValue for true and UncheckedValue
    /// for false.
    /// </summary>
    public class IntToBooleanConverter : IValueConverter
    {
        public int CheckedValue { get; set; }
        public int UncheckedValue { get; set; }
        public bool Inverted { get; set; }

        public IntToBooleanConverter() {
            Inverted = false;
        }
        public object Convert(object value, Type targetType, object parameter,
                             CultureInfo culture)
        {
            // Null or empty text gives false whatever Inverted is. With CheckedValue 3, a value of
            // 3 gives true, or false when Inverted. Text that is not numeric makes Convert.ToInt32
            // throw a FormatException.
            if (value == null || value.ToString() == "") return false;
            else if(!Inverted)
                return System.Convert.ToInt32(value) == CheckedValue;
            else
                return !(System.Convert.ToInt32(value) == CheckedValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            // Convert.ToBoolean(null) is false, so a null from the target writes UncheckedValue.
            if (System.Convert.ToBoolean(value))
                return CheckedValue;
            return UncheckedValue;
        }
    }

    /// <summary>
    /// Suited to a radio-button group in which each button's ConverterParameter holds its own
    /// number. The button is checked when the bound number matches that parameter.
    /// </summary>
    public class IntToMultiRBConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double curVal = -1;
            double parVal = -1;

            // Both sides are rounded to two decimals before the comparison, so a value of 1.004
            // and a parameter of 1 both become 1.00 and match. Parsing uses the current culture.
            // If either side is missing or unparsable, UnsetValue is returned and the binding
            // falls back to the target's default.
            if ((value != null) && (parameter != null) && double.TryParse(value.ToString(), out curVal) && double.TryParse(parameter.ToString(), out parVal))
                return Math.Round(curVal, 2) == Math.Round(parVal, 2);
            else
                return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double numValue = -1;
            // Only a true (checked) value writes back. Unchecking returns UnsetValue, so a button
            // being cleared does not overwrite the value just set by the newly checked button. A
            // whole parameter such as "2" comes back as an Int32, while "2.5" comes back as the
            // double 2.5.
            if ((value is bool) && (bool)value && (parameter != null) && double.TryParse(parameter.ToString(), out numValue))
                if (Math.Round(numValue) == numValue)
                    return System.Convert.ToInt32(numValue);
                else
                    return Math.Round(numValue, 2);
            else
                return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Shows the element when the integer value equals the integer ConverterParameter.
    /// </summary>
    public class IntToVisibilityParConverter : IValueConverter
    {
        public bool Inverted { get; set; }

        public IntToVisibilityParConverter()
        {
            Inverted = false;
        }

        public object Convert(object value, Type targetType, object parameter,
                             CultureInfo culture)
        {
            int pv = -1;
            // A missing value, a missing parameter or a non-integer parameter gives Collapsed, or
            // Visible when Inverted. With parameter "2", a value of 2 gives Visible, and Inverted
            // turns that into Collapsed.
            if ((value == null) || (value.ToString() == "") || (parameter == null) || 
                !int.TryParse(parameter.ToString(), out pv))
                if(!Inverted) return Visibility.Collapsed;
                else
                    return Visibility.Visible;

            if (Inverted)
                return (System.Convert.ToInt32(value) != pv) ?
                    Visibility.Visible : Visibility.Collapsed;
            else
                return (System.Convert.ToInt32(value) == pv) ?
                    Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw new InvalidOperationException("Converter cannot convert back.");
        }
    }

    /// <summary>
    /// Like the single-parameter version, but the parameter lists several integers separated by
    /// underscores, for example "1_3_5".
    /// </summary>
    public class IntToVisibilityMultiParConverter : IValueConverter
    {
        public bool Inverted { get; set; }

        public IntToVisibilityMultiParConverter()
        {
            Inverted = false;
        }

        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            List<int> parVals = new List<int>();

            // Split always returns at least one piece, so this check passes for any non-null
            // parameter. Pieces that are not integers are skipped, so "1_x_3" yields 1 and 3.
            if (parameter != null && parameter.ToString().Split(new Char[] { '_' }).Length > 0)
            {
                int pv = -1;
                foreach (string s in parameter.ToString().Split(new Char[] { '_' }))
                    if(s != null && int.TryParse(s, out pv))
                        parVals.Add(pv);
            }

            // If no integers were parsed from the parameter, the result is the same fallback as a
            // missing value.
            if ((value == null) || (value.ToString() == "") || (parVals.Count == 0))
                if (!Inverted) return Visibility.Collapsed;
                else
                    return Visibility.Visible;
                        
            bool match = false;
            // The value matches if it equals any listed integer. A value of 3 against "1_3_5"
            // gives Visible, or Collapsed when Inverted.
            foreach(int i in parVals)
                if(i==System.Convert.ToInt32(value))
                    match = true;

            if (Inverted)
                return (!match) ?
                    Visibility.Visible : Visibility.Collapsed;
            else
                return (match) ?
                    Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw new InvalidOperationException("Converter cannot convert back.");
        }
    }

    /// <summary>
    /// Passes only integer text through. "007" becomes "7", while "abc" and "1.5" both become "".
    /// </summary>
    public class IntToString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            int v = 0;
            if (value == null) return "";
            else if(!int.TryParse(value.ToString(), out v)) return "";
            else return v.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            int v = 0;
            // Text that is not an integer returns null instead of a number.
            if (value == null) return null;
            else if(!int.TryParse(value.ToString(), out v)) return null;
            return v;
        }
    }

    /// <summary>
    /// Only an actual null counts. An empty string gives false, unlike NilToBoolean. By default the
    /// result is true for null, and Inverted makes it true for non-null.
    /// </summary>
    public class NullToBool : IValueConverter
    {
        public bool Inverted { get; set; }

        public NullToBool()
        {
            Inverted = false;
        }

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            if (!Inverted)
                return (value == null);
            else
            {
                return !(value == null);
            }
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Null and empty ToString text both count as nil. By default the result is true when the value
    /// has content, which is the opposite default of NullToBool. Inverted makes it true for nil.
    /// </summary>
    public class NilToBoolean : IValueConverter
    {
        private bool _Inverted = false;
        public bool Inverted
        {
            get
            {
                return _Inverted;
            }
            set
            {
                _Inverted = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Inverted ?
                ((value == null || value.ToString() == "") ? true : false) :
                ((value != null && value.ToString() != "") ? true : false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// By default the element is Visible when the value is null or empty text. Inverted shows it
    /// when the value has content.
    /// </summary>
    public class NilToVis : IValueConverter
    {
        private bool _Inverted = false;
        public bool Inverted
        {
            get
            {
                return _Inverted;
            }
            set
            {
                _Inverted = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Inverted ? 
                (value != null && value.ToString() != "") : 
                (value == null || value.ToString() == "")) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Same as NilToBoolean, except the text is trimmed first, so "   " counts as empty.
    /// </summary>
    public class WhiteSpaceToBoolean : IValueConverter
    {
        private bool _Inverted = false;
        public bool Inverted
        {
            get
            {
                return _Inverted;
            }
            set
            {
                _Inverted = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Inverted ?
                ((value == null || value.ToString().Trim() == "") ? true : false) :
                ((value != null && value.ToString().Trim() != "") ? true : false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Same as NilToVis, except the text is trimmed first, so whitespace-only text counts as empty.
    /// </summary>
    public class WhiteSpaceToVis : IValueConverter
    {
        private bool _Inverted = false;
        public bool Inverted
        {
            get
            {
                return _Inverted;
            }
            set
            {
                _Inverted = value;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Inverted ?
                (value != null && value.ToString().Trim() != "") :
                (value == null || value.ToString().Trim() == "")) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Both mapped values default to 0 unless set in XAML.
    /// </summary>
    public class BooleanToIntConverter : IValueConverter
    {
        public int CheckedValue { get; set; }
        public int UnCheckedValue { get; set; }

        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            // Null converts to false and so maps to UnCheckedValue. The text "True" parses as
            // true, while other non-boolean text makes Convert.ToBoolean throw a FormatException.
            return (System.Convert.ToBoolean(value)) ?
                CheckedValue : UnCheckedValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw new InvalidOperationException("Converter cannot convert back.");
        }
    }

}
