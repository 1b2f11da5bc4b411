using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelleRix
{
    /// <summary>
    /// Shows a column's cells only while the column has a width: a zero GridLength gives false,
    /// any other value true.
    /// </summary>
    public class GridLengthToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is GridLength gridLength) || gridLength.Value > 0;
        }

        /// <summary>
        /// One-way only; nothing is converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
