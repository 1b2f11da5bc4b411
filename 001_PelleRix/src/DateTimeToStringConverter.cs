/*
 * Formats a bound date value as text using a date pattern read from the "system" configuration
 * section, falling back to "yyyy-MM-dd" when none is set, and parses edited text back into a
 * DateTime. Failures never surface: the converter returns an empty string going out and the
 * current time coming back.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace PelleRix
{
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The pattern is looked up on every call, so a changed configuration value takes
                // effect on the next conversion.
                var format = GetFormat();
                if (value != null)
                {
                    var data = System.Convert.ToDateTime(value);
                    // Example: 5 March 2021 with the default pattern gives "2021-03-05".
                    return data.ToString(format);
                }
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
                return DateTime.Parse(value.ToString());
            }
            catch
            {
            }
            // A null value also lands here, because value.ToString() throws and the catch swallows
            // it.
            return DateTime.Now;
        }

        private String GetFormat()
        {
            var format = "yyyy-MM-dd";

            if (GlobalContext.Instance.Config.ContainsKey("system"))
            {
                var config = GlobalContext.Instance.Config["system"];
                var obj = config.Get("DatePickerFormat", true, true);
                if (!String.IsNullOrWhiteSpace(obj))
                {
                    format = obj;
                }
            }

            return format;
        }
    }
}
