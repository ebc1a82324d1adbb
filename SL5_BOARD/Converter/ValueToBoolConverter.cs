/*
 * Maps between a string source and a bool target, such as a radio button's check state, by
 * comparing against the converter parameter. Convert yields true when the parameter's text matches
 * the value, and ConvertBack returns the parameter for true and an empty string otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace SL5_BOARD.Converter
{
    public class ValueToBoolConverter : System.Windows.Data.IValueConverter
    {

        #region IValueConverter 멤버

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            bool bChecked = false;
            if (value != null)
            {

                string sValue = value as string;

                if (parameter.ToString() == sValue.ToString())
                {
                    bChecked = true;
                }

            }

            return bChecked;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // An empty string, not null, is written back when the input is false or null.
            string sParameter = "";

            if ((value as bool?) == true)
            {
                sParameter = parameter as string; 
            }

            return sParameter;

        }

        #endregion
    }
}
