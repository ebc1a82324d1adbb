/*
 * Converts a three-letter board type code (NOR, PIC, ETC) to its Korean display label for data
 * binding, and ConvertBack turns the label back into the code. The two methods round-trip only for
 * these three pairs.
 */
namespace SL5_BOARD.Converter
{
    using System.Windows.Data;
    using System;

    public class BoardTypeConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The `as` cast turns a non-string value into null, and null matches no case. So
            // non-strings, null and unknown codes all fall through to the empty string in both
            // directions.
            string type = value as string;
            string result = "";

            switch (type)
            {
                case "NOR":
                    result = "일반게시판";
                    break;
                case "PIC":
                    result = "사진게시판";
                    break;
                case "ETC":
                    result = "기타게시판";
                    break;
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string type = value as string;
            string result = "";

            switch (type)
            {
                case "일반게시판":
                    result = "NOR";
                    break;
                case "사진게시판":
                    result = "PIC";
                    break;
                case "기타게시판":
                    result = "ETC";
                    break;
            }
            return result;
        }

        #endregion
    }
}
