/*
 * Wraps plain text in a XAML Section/Paragraph/Run string so it can be bound as rich text. Text
 * that already contains the presentation namespace is passed through unchanged, and converting
 * back returns the string as is.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace SL5_BOARD.Converter
{
    public class TextToXMLConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string text = value as string;
            StringBuilder sb = new StringBuilder();

            // Null or non-string input becomes an empty Run rather than null output.
            if (text == null)
                text = string.Empty;

            // This is a plain substring test, so any text containing that attribute anywhere is
            // treated as ready XAML and is not escaped.
            if (!text.Contains("xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\""))
            {
                // The ampersand is replaced first so the entities added for < and > are not
                // escaped again; "a<b" becomes "a&lt;b".
                string escaped = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
                // xml:space="preserve" keeps the run's spaces and line breaks as typed.
                sb.AppendLine("<Section xml:space=\"preserve\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">");
                sb.AppendLine("    <Paragraph>");
                sb.AppendLine("        <Run>" + escaped + "</Run>");
                sb.AppendLine("    </Paragraph>");
                sb.AppendLine("</Section>");
            }
            else
            {
                sb.Append(text);
            }

            return sb.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Non-string values come back as null.
            return value as string;
        }
    }
}
