/*
 * Colours a row by its item's position in the CollectionView passed as the parameter: even
 * positions are white, odd ones light grey.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Helpers.Converters
{
    /// <summary>
    /// Alternates the rows' colour by the item's index in the CollectionView given as parameter.
    /// </summary>
    public class IndexToColorConverter : IValueConverter
    {
        private static readonly Color evenColor = Color.White;
        private static readonly Color oddColor = Color.FromHex("#EAE8E8");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Falls back to 0, the white row, when the parameter isn't a CollectionView or its
            // source isn't an IList. An item not found gives -1, and -1 % 2 is -1, so that row is
            // grey.
            int index = ((parameter as CollectionView)?.ItemsSource as IList)?.IndexOf(value) ?? 0;
            return index % 2 == 0 ? evenColor : oddColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
