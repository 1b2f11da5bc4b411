/*
 * Builds a Thickness whose left margin is 2.50 plus a bound int or long, or its text parsed as an
 * int; top and bottom are 0 and the right margin stays 2.50.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PelleRix
{
    public class ColumnMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double leftMargin = 2.50;

            try
            {
                if (value is int a)
                {
                    leftMargin = leftMargin + a;
                }
                else if (value is long b)
                {
                    leftMargin = leftMargin + b;
                }
                else if (Int32.TryParse(value?.ToString(), out int result))
                {
                    leftMargin = leftMargin + result;
                }
            }
            catch
            {
            }

            // A value of 10 gives Thickness(12.5, 0, 2.5, 0); null or unparseable input leaves the
            // left margin at 2.5.
            return new Thickness(leftMargin, 0, 2.50, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
