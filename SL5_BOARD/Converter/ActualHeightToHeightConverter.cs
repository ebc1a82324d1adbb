/*
 * Bound values come out 136 smaller than their source, for one-way bindings only, since
 * ConvertBack throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Diagnostics;

namespace SL5_BOARD.Converter
{
    public class ActualHeightToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double? returnValue = 0;

            if (value != null)
            {
                // A value that is not a double casts to null, and the lifted subtraction stays
                // null, so the binding gets null; 500.0 becomes 364.0.
                returnValue = (value as double?) - 136;
                Debug.WriteLine("ReturnValue" + returnValue.ToString());
            }
            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
