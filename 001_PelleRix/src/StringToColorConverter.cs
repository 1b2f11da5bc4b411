/*
 * Converts a string binding value to a Xamarin.Forms Color for one-way bindings: "Accent" gives
 * the platform accent colour, any other text is parsed as hex, and null, empty or failing input
 * gives black.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelleRix
{
    internal class StringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    switch (value.ToString())
                    {
                        case "":
                            return Color.FromHex("000000");
                        case "Accent":
                            return Color.Accent;
                        default:
                            return Color.FromHex(value.ToString());
                    }
                }
            }
            catch
            {
            }
            return Color.FromHex("000000");
        }

        /// <summary>
        /// Always returns null, so the converter cannot write values back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
