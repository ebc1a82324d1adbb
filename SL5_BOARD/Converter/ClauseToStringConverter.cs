/*
 * Converts between a string property and a checked state. The value counts as checked only when it
 * equals the converter parameter, and checking back yields that parameter as the new value.
 */
using System;
using System.Windows.Data;

namespace SL5_BOARD.Converter
{
    /// <summary>
    /// 조건 문자열과 파라미터의 일치 여부를 선택 값으로 변환하는 Converter
    /// </summary>
    public class ClauseToStringConverter : IValueConverter
    {

        /// <summary>
        /// DataBinding to Convert
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool? isCheck = false;
            string stringValue = value as string;
            string stringParameter = parameter as string;

            if (stringValue != null)
            {
                // Uses ordinal string equality. A value or parameter that is not a string leaves
                // the result false, never null.
                if (stringParameter != null && stringParameter == stringValue)
                {
                    isCheck = true;
                }
            }

            return isCheck;
        }


        /// <summary>
        /// DataBinding from Convert
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool? isCheck = value as Nullable<bool>;
            string result = "";

            // Only true yields the parameter. False, null or a non-bool value gives an empty
            // string.
            if (isCheck == true)
            {
                result = parameter as string;
            }

            return result;
        }
    }
}
