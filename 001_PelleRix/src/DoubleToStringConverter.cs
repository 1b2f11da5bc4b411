using System;
using System.Globalization;

using Xamarin.Forms;

namespace PelleRix
{
    public class DoubleToStringConverter : IValueConverter
    {
        /// <summary>
        /// Null or unconvertible values show as an empty string; doubles use the current thread
        /// culture's default format.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return "";
                }
                if (value is double)
                {
                    var data = (Double)value;
                    return data.ToString();
                }

                return System.Convert.ToDouble(value).ToString();
            }
            catch
            {
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var s = value?.ToString();
                if (!string.IsNullOrWhiteSpace(s))
                {
                    // Parsing uses the current culture, so "1,5" reads as 1.5 where the comma is
                    // the decimal separator.
                    return Double.Parse(s, CultureInfo.CurrentCulture);
                }
            }
            catch
            {
            }
            // Null, blank or unparseable text becomes null.
            return null;
        }
    }
}
