/*
 * Turns a bound value into a font size: int and long values pass through unchanged, other values
 * are parsed from their text as an int, and anything else falls back to 17.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelleRix
{
    public class ColumnFontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is int a)
                {
                    return a;
                }
                else if (value is long b)
                {
                    return b;
                }
                else if (Int32.TryParse(value?.ToString(), out int result))
                {
                    return result;
                }
            }
            catch
            {
            }

            return 17;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
