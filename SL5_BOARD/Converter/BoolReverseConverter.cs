/*
 * Negates a boolean for one-way bindings; ConvertBack returns null and so converts nothing back.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SL5_BOARD.Converter
{
    public class BoolReverseConverter:IValueConverter
    {
        public object Convert(
            object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed true yields false; null, false and non-boolean values all yield true.
            return (value as bool?) == true ? false : true;
        }

        public object ConvertBack(
            object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
