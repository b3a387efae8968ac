/*
 * A multi-binding converter that formats in the app's current localization culture, not the
 * binding's culture argument, and converts one way only.
 */
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Helpers.Converters
{
    /// <summary>
    /// Formats the bound values with the text resource named by the parameter.
    /// </summary>
    public class StringFormatConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            LocalizationResourceManager resources = LocalizationResourceManager.Current;
            // The values array becomes the format arguments: a text "{0} of {1}" with values 2 and
            // 5 gives "2 of 5".
            return string.Format(resources.CurrentCulture, resources.GetValue((string)parameter), values);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
