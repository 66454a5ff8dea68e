/*
 * Maps an integer value to one of several objects listed in an IntCaseSelectorCases collection,
 * which is passed as the ConverterParameter. Each case pairs an Id with a Value. Convert parses
 * the bound value, then returns the Value of the first case whose Id matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace TalneRen
{
    public class IntCaseSelectorCase : DependencyObject
    {

        /// <summary>
        /// Defaults to -1. As a plain CLR property, Id cannot be the target of a binding, unlike
        /// Value.
        /// </summary>
        private int _id = -1;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Backed by a dependency property, so a case's Value can be set through bindings or
        /// resources.
        /// </summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Value.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(IntCaseSelectorCase), new PropertyMetadata(null, OnValueChanged));

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
        }

    }


    /// <summary>
    /// A non-generic subclass, so markup can create the case list as one named type.
    /// </summary>
    public class IntCaseSelectorCases : List<IntCaseSelectorCase>
    {
        public IntCaseSelectorCases() : base() {}

        public IntCaseSelectorCases(IEnumerable<IntCaseSelectorCase> elem) : base(elem) { }
    }

    public class IntCaseSelector : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
                IntCaseSelectorCases cases = parameter as IntCaseSelectorCases;
                
                int num = 0; 

                // Parsing goes through ToString(), so 3 and "3" both work, while "3.5" or a
                // missing case list gives UnsetValue.
                if (cases == null || value == null || !int.TryParse(value.ToString(), out num))
                {
                    return DependencyProperty.UnsetValue;
                }
                else
                {
                    // With duplicate Ids the earliest case wins. When nothing matches,
                    // FirstOrDefault returns null, not UnsetValue, so the target receives null.
                    return cases.Where(c => c.Id == num).
                                 Select(c => c.Value).
                                 FirstOrDefault();
                }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
