/*
 * Declares conversion of several input values into one object of a target type.
 */
using System;
using System.Globalization;

namespace PelleRix
{
    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
    }
}
