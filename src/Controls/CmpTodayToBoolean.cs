/*
 * Turns a bound date into a Boolean by comparing it with today's date, using the operator set in
 * the Operator property. The value goes through Convert.ToDateTime and then a switch on Operator.
 * Null input and inputs that cannot be converted both give null, not false. ConvertBack always
 * throws, so the binding can only carry values from source to target.
 */
using System;
using System.Windows.Data;

namespace TalneRen
{
    /// <summary>
    /// Comparison operators shared by the converters that use IntCmpOp: GET means greater-or-equal
    /// and LET means less-or-equal, as the switch statements map them.
    /// </summary>
    public enum IntCmpOp { EQ, NE, GT, GET, LT, LET };

    public class CmpTodayToBoolean : IValueConverter
    {
        private IntCmpOp _Operator = IntCmpOp.EQ;

        public IntCmpOp Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }


        public System.Object Convert(System.Object value, System.Type targetType,
                                            System.Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value==null) return null;

            try
            {
                DateTime d1 = System.Convert.ToDateTime(value);

                Boolean toret = false;

                switch (Operator)
                {
                    case IntCmpOp.EQ:
                        // DateTime.Today is midnight, so a value with a time part never equals it:
                        // today at 14:30 gives EQ false and GT true.
                        toret = d1 == DateTime.Today;
                        break;
                    case IntCmpOp.NE:
                        toret = d1 != DateTime.Today;
                        break;
                    case IntCmpOp.GT:
                        toret = d1 > DateTime.Today;
                        break;
                    case IntCmpOp.GET:
                        toret = d1 >= DateTime.Today;
                        break;
                    case IntCmpOp.LT:
                        toret = d1 < DateTime.Today;
                        break;
                    case IntCmpOp.LET:
                        toret = d1 <= DateTime.Today;
                        break;

                    default:
                        break;

                }

              

                return toret;
            }
            catch (Exception)
            {
                // An input such as a non-date string makes the conversion throw and ends here.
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
