/*
 * Chooses TrueValue or FalseValue by where today falls relative to a period on the bound object.
 * The parameter "Start#End" names two properties, whose dates are read by reflection. A null end
 * means the period is open-ended, while a missing or null start, bad parameters or a failed read
 * give UnsetValue. A null chosen value also becomes UnsetValue, so the binding falls back.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace TalneRen
{
    /// <summary>
    /// IN: start is on or before today and the period has not ended. OUT: the opposite of IN. OUTL:
    /// the period ended before today. OUTR: it starts after today.
    /// </summary>
    public enum PERIODOCmpOp { IN, OUT, OUTL, OUTR} ;

    public class CmpTodayPeriodoToObjectSelecter : IValueConverter
    {
        private PERIODOCmpOp _Operator = PERIODOCmpOp.IN;

        public PERIODOCmpOp Operator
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
            // The parameter must be a string containing at least one '#'. Only the first two
            // segments are used.
            if (value == null || parameter == null || !(parameter is string) || !(parameter.ToString().Split('#').Length >= 2))
                return DependencyProperty.UnsetValue;

            String propName1 = parameter.ToString().Split('#')[0];
            String propName2 = parameter.ToString().Split('#')[1];

            DateTime? s1 = null;
            DateTime? s2 = null;

            try
            {
                // An unknown property name makes GetProperty return null and throw here. A
                // property that is neither DateTime nor DateTime? fails the cast. Both end in
                // UnsetValue.
                s1 = (DateTime?) value.GetType().GetProperty(propName1).GetValue(value,null);
                s2 = (DateTime?) value.GetType().GetProperty(propName2).GetValue(value, null);
            }
            catch (Exception)
            {
                return DependencyProperty.UnsetValue;
            }

            if (!s1.HasValue) 
                return DependencyProperty.UnsetValue;

            object toret = null;

            switch (Operator)
            {
                case PERIODOCmpOp.IN:
                    // A start of yesterday with a null end gives TrueValue. A start of today at
                    // 10:00 is later than Today (midnight), so it is not IN.
                    toret = (s1.Value <= DateTime.Today && (!s2.HasValue || s2.Value >= DateTime.Today) ? TrueValue : FalseValue);
                    break;
                case PERIODOCmpOp.OUT:
                    toret = ((s1.Value > DateTime.Today || (s2.HasValue && s2.Value < DateTime.Today)) ? TrueValue : FalseValue);
                    break;
                case PERIODOCmpOp.OUTL:
                    toret = ((s2.HasValue && s2.Value < DateTime.Today) ? TrueValue : FalseValue);
                    break;
                case PERIODOCmpOp.OUTR:
                    toret = (s1.Value > DateTime.Today ? TrueValue : FalseValue);
                    break;
                default:
                    break;
            }

            return (toret == null ? DependencyProperty.UnsetValue : toret);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
