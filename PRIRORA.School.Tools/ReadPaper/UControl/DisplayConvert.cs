/*
 * Multi-value converter that shows an element when any of its first three bound booleans is true
 * and hides it otherwise; binding back throws.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace PRIRORA.School.Tools.ReadPaper.UControl
{
    public class DisplayConvert : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Each of the first three values must be a bool, or the cast throws.
            if ((bool)values[0] || (bool)values[1]||(bool)values[2])
            {
                return Visibility.Visible;
            }
            else
            {
                // Hidden keeps the element's layout space, unlike Collapsed.
                return Visibility.Hidden;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
