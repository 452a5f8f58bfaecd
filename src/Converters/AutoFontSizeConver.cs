/*
 * Computes a font size from two bound values, width then height: the smaller one divided by 2.5.
 * It falls back to 14 when fewer than two values arrive, either value is unset, or the smaller
 * value is not positive.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Data;



namespace CalleTro.Charts.Converters
{
    public class AutoFontSizeConver : IMultiValueConverter
    {
        public AutoFontSizeConver()
        {
        }
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Count() >= 2)
            {
                // Unset bindings skip to the default size.
                if(values[0] != DependencyProperty.UnsetValue && values[1] != DependencyProperty.UnsetValue )
                {
                    double Width = System.Convert.ToDouble(values[0]);
                    double Height = System.Convert.ToDouble(values[1]);

                    // For example, 200 × 100 gives a size of 100, which returns 40.
                    double Size = Width <= Height ? Width : Height;

                    if (Size > 0) return Size / 2.5;                 

                }
            }
            return 14;
        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is unsupported, so bindings that use this converter must be one-way.
            throw new NotSupportedException();
        }
    }

}
