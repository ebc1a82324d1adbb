/*
 * Turns a true flag into Collapsed and anything else into Visible, hiding an element while its
 * bound flag is set; ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SL5_BOARD.Converter
{
    public class VisibilityReversConverter : IValueConverter
    {
        object IValueConverter.Convert(
            object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Text that does not parse as a boolean, and a null value whose ToString call throws,
            // are swallowed here and fall through to Visible.
            try
            {
                if (Convert.ToBoolean(value.ToString()))
                    return Visibility.Collapsed;
            }
            catch { }
            return Visibility.Visible;
        }

        object IValueConverter.ConvertBack(
            object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
