/*
 * Passes a DateTime through in both directions, using the current local time when the value is
 * null or not a DateTime.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelleRix
{
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                DateTime returnValue = DateTime.Now;

                if (value != null)
                {
                    // The unboxing cast throws for any other type, and the catch then returns
                    // DateTime.Now.
                    returnValue = (DateTime)value;
                }

                return returnValue;
            }
            catch
            {
                return DateTime.Now;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                DateTime returnValue = DateTime.Now;

                if (value != null)
                {
                    returnValue = (DateTime)value;
                }

                // ConvertBack follows the same rule, so null becomes the time of the call.
                return returnValue;
            }
            catch
            {
                return DateTime.Now;
            }
        }
    }
}
