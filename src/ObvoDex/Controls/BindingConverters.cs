/*
 * Holds five independent WPF value converters, each configured through properties set in markup
 * before binding. One chooses between two configured objects by a Boolean, one formats and parses
 * doubles, and two compare the bound number with a numeric ConverterParameter using IntCmpOp. The
 * last wraps each item of a collection in a TabItem. Each handles bad input in its own way:
 * UnsetValue, an empty string, null, false or Collapsed.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Collections.Generic;

namespace TalneRen
{
    /// <summary>
    /// Returns ObjTrue or ObjFalse depending on the bound value. Both default to null, so an unset
    /// choice makes the target receive null.
    /// </summary>
    public class BoolToObjectSelector : IValueConverter
    {
        private object _ObjTrue = null;

        public object ObjTrue
        {
            get { return _ObjTrue; }
            set { _ObjTrue = value; }
        }

        private object _ObjFalse = null;

        public object ObjFalse
        {
            get { return _ObjFalse; }
            set { _ObjFalse = value; }
        }


        public System.Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            Boolean c = false;

            // DependencyProperty.UnsetValue lets the binding use its FallbackValue or the property
            // default instead of a converted value.
            if (value == null)
                return DependencyProperty.UnsetValue;
            try
            {
                // Convert.ToBoolean accepts bool, numbers (non-zero is true) and the strings
                // "True"/"False" in any case. Other strings throw and end in the catch.
                c = System.Convert.ToBoolean(value);
            }
            catch (Exception)
            {
                return DependencyProperty.UnsetValue;
            }

            return (c ? ObjTrue : ObjFalse);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Formatta l'output di un double. E' possibile passare il valore n in fun. StringFormat
    /// per ottenere un Double per lasciare l'input altarato definire il campo in OneWay.
    /// </summary>
    public class DoubleToString : IValueConverter
    {
        /// <summary>
        /// The default format "F2" turns 3.14159 into "3.14", formatted with the current thread
        /// culture rather than the culture argument.
        /// </summary>
        public DoubleToString() { StringFormat = "F2"; }

        private string _StringFormat;

        public string StringFormat
        {
            get { return _StringFormat; }
            set { _StringFormat = value; }
        }

        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            double num = 0;

            // Numeric strings work as well as numbers, because the value is reparsed from
            // ToString(). Anything non-numeric shows as empty text.
            if (value == null || !double.TryParse(value.ToString(), out num)) 
                return "";

            return num.ToString(StringFormat);
        }

        public System.Object ConvertBack(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            double num = 0;

            // Empty or non-numeric text returns null rather than a number.
            if (value == null || !double.TryParse(value.ToString(), out num)) 
                return null;

            return num;
        }
    }


    /// <summary>
    /// Compares the bound number d with the parameter dp as "d Operator dp" and maps the result to
    /// Visible or Collapsed. For example, value 5, parameter "3" and GT give Visible, or Collapsed
    /// when InvertedVisibility is set.
    /// </summary>
    public class NumberCmpToVisibility : IValueConverter
    {
        private bool _InvertedVisibility = false;

        public bool InvertedVisibility
        {
            get { return _InvertedVisibility; }
            set { _InvertedVisibility = value; }
        }


        private IntCmpOp _Operator = IntCmpOp.EQ;

        public IntCmpOp Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }


        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            Boolean toret = false;
            object vy = value;
            double d = 0;
            double dp = 0;

            try
            {
                vy = System.Convert.ToDouble(value);
            }
            catch (Exception)
            {
                vy = value;
            }

            // Any null or unparsable value or parameter gives false before inversion, so with
            // InvertedVisibility such input shows as Visible. Both strings are parsed with the
            // current culture.
            if (value == null || !double.TryParse(vy.ToString(), out d)
                ||  parameter==null || !double.TryParse(parameter.ToString(),out dp))
                toret = false;
            else
                    switch (Operator)
                    {
                        case IntCmpOp.EQ:
                            toret = d == dp;
                            break;
                        case IntCmpOp.NE:
                            toret = d != dp;
                            break;
                        case IntCmpOp.GT:
                            toret = d > dp;
                            break;
                        case IntCmpOp.GET:
                            toret = d >= dp;
                            break;
                        case IntCmpOp.LT:
                            toret = d < dp;
                            break;
                        case IntCmpOp.LET:
                            toret = d <= dp;
                            break;

                        default:
                            break;

                    }


            if (InvertedVisibility)
                toret = !toret;

            return toret ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class NumberCmpToBoolean : IValueConverter
    {
    
        private IntCmpOp _Operator = IntCmpOp.EQ;

        public IntCmpOp Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }


        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {

            Boolean toret = false;

            double d = 0;
            double dp = 0;

            // Null or unparsable input on either side returns false rather than UnsetValue.
            if (value == null || !double.TryParse(value.ToString(), out d)
                || parameter == null || !double.TryParse(parameter.ToString(), out dp))
                toret = false;
            else
                switch (Operator)
                {
                    case IntCmpOp.EQ:
                        toret = d == dp;
                        break;
                    case IntCmpOp.NE:
                        toret = d != dp;
                        break;
                    case IntCmpOp.GT:
                        toret = d > dp;
                        break;
                    case IntCmpOp.GET:
                        toret = d >= dp;
                        break;
                    case IntCmpOp.LT:
                        toret = d < dp;
                        break;
                    case IntCmpOp.LET:
                        toret = d <= dp;
                        break;

                    default:
                        break;

                }

            return toret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Builds a new list on each conversion, with one new TabItem per source item, each with the
    /// item as its DataContext. A string value is itself enumerable and yields one tab per
    /// character.
    /// </summary>
    public class SourceToTabItemsConverter : IValueConverter
    {

        public object ConvertBack(object value, Type targetType, object parameter, 
                                        System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
                
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                System.Collections.IEnumerable cs = value as System.Collections.IEnumerable;
                if (cs != null)
                {
                    List<System.Windows.Controls.TabItem> tabItems = new List<System.Windows.Controls.TabItem>();
                    foreach (object item in cs)
                    {
                        System.Windows.Controls.TabItem tabItem = new System.Windows.Controls.TabItem() { DataContext = item };
                        tabItems.Add(tabItem);
                    }

                    return tabItems;
                }
                // Values that are not IEnumerable give null.
                return null;
            }
            catch (Exception)
            {

                // Exceptions thrown while enumerating the source also give null.
                return null;
            }
 
        }
    }
}
