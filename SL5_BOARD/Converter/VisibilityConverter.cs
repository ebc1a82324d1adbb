/*
 * Maps a bound value to Visible when its text parses as the boolean true, and to Collapsed
 * otherwise; ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace SL5_BOARD.Converter
{
    public class VisibilityConverter : IValueConverter
    {

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value, or text such as "1", throws inside the try and ends as Collapsed.
            try
            {
                if (Convert.ToBoolean(value.ToString()))
                    return Visibility.Visible;
            }
            catch { }

            return Visibility.Collapsed;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
