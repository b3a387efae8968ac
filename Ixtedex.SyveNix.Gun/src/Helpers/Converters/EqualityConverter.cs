/*
 * A multi-binding converter that gives true only when exactly two values are bound and
 * object.Equals finds them equal.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Helpers.Converters
{
    /// <summary>
    /// True when its two values are equal.
    /// </summary>
    public class EqualityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Two nulls count as equal; otherwise the first value's Equals decides.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
            values.Length == 2 && Equals(values[0], values[1]);

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
