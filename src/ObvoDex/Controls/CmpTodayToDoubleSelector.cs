/*
 * Compares a bound date with today using Operator and returns TrueValue or FalseValue as a boxed
 * double. Both values default to 0, so unconfigured instances return 0 either way. A null value or
 * a failed date conversion returns null, and ConvertBack throws.
 */
using System;
using System.Windows.Data;

namespace TalneRen
{
    public class CmpTodayToDoubleSelector : IValueConverter
    {
        private IntCmpOp _Operator = IntCmpOp.EQ;

        public IntCmpOp Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        private double _TrueValue = 0;

        public double TrueValue
        {
            get { return _TrueValue; }
            set { _TrueValue = value; }
        }

        private double _FalseValue = 0;

        public double FalseValue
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
                // Strings are parsed with the current culture, and numeric inputs throw
                // InvalidCastException. Both of these failures give null.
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



                // With Operator LT, TrueValue 0.5 and FalseValue 1, yesterday gives 0.5. Today at
                // 09:00 is after midnight, so it counts as greater than today and gives 1.
                return (b ? TrueValue : FalseValue);
            }
            catch (Exception)
            {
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
