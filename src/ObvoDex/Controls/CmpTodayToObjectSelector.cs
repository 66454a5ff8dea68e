/*
 * Compares a bound date with today using Operator and returns the configured TrueValue or
 * FalseValue. The two outcomes are kept apart: a chosen value that is null becomes UnsetValue, so
 * the binding falls back, while a null or unconvertible input gives null, which the target
 * receives as a value.
 */
using System;
using System.Windows.Data;
using System.Windows;


namespace TalneRen
{
    public class CmpTodayToObjectSelector : IValueConverter
    {
        private IntCmpOp _Operator = IntCmpOp.EQ;

        public IntCmpOp Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        private object _TrueValue = null;

        public object TrueValue
        {
            get { return _TrueValue; }
            set { _TrueValue = value; }
        }

        private object _FalseValue = null;

        public object FalseValue
        {
            get { return _FalseValue; }
            set { _FalseValue = value; }
        }

        public System.Object Convert(System.Object value, System.Type targetType, System.Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            try
            {
                // Any time part takes part in the comparison, since DateTime.Today is midnight.
                DateTime d1 = System.Convert.ToDateTime(value);

                Boolean b = false;

                switch (Operator)
                {
                    case IntCmpOp.EQ:
                        b = d1 == DateTime.Today;
                        break;
                    case IntCmpOp.NE:
                        b = d1 != DateTime.Today;
                        break;
                    case IntCmpOp.GT:
                        b = d1 > DateTime.Today;
                        break;
                    case IntCmpOp.GET:
                        b = d1 >= DateTime.Today;
                        break;
                    case IntCmpOp.LT:
                        b = d1 < DateTime.Today;
                        break;
                    case IntCmpOp.LET:
                        b = d1 <= DateTime.Today;
                        break;

                    default:
                        break;

                }



                // The Boolean picks the branch first, then that branch's null check runs. If only
                // TrueValue is set, a false result falls back to the binding's FallbackValue or
                // default instead of applying null.
                return (b ? TrueValue == null ? DependencyProperty.UnsetValue : TrueValue :
                                FalseValue == null ? DependencyProperty.UnsetValue : FalseValue);
            }
            catch (Exception)
            {
                // Unlike an unset TrueValue or FalseValue, a conversion failure passes null to the
                // target.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
