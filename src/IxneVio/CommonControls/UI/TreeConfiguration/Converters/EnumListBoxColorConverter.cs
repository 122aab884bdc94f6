/*
 * Value converter, usable directly as a markup extension, that turns a tab header status into a
 * list box brush. It gives green for Ready and by default, red for Empty and amber for Set.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace IxneVio.CommonControls.UI.TreeConfiguration.Converters
{
    public class EnumListBoxColorConverter : MarkupExtension, IValueConverter
    {
        public EnumListBoxColorConverter()
        {
        }

        /// <summary>
        /// Matching is by enum name, so a value of another enum type maps when its name matches a
        /// CustomTabControlHeaderColor member. Because GetType is inside the try, a null value also
        /// ends in the default green, as does a name that fails to parse.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var re = new SolidColorBrush(Color.FromArgb(255, 62, 222, 33));
            try
            {
                if (value.GetType().IsEnum)
                {
                    CustomTabControlHeaderColor c = (CustomTabControlHeaderColor)Enum.Parse(typeof(CustomTabControlHeaderColor), value.ToString());

                    if (c == CustomTabControlHeaderColor.Ready)
                    {
                        re = new SolidColorBrush(Color.FromArgb(255, 62, 222, 33));
                    }
                    else if (c == CustomTabControlHeaderColor.Empty)
                    {
                        re = new SolidColorBrush(Color.FromArgb(255, 255, 91, 91));
                    }
                    else if (c == CustomTabControlHeaderColor.Set)
                    {
                        re = new SolidColorBrush(Color.FromArgb(255, 255, 200, 0));
                    }
                }
            }
            catch
            {
                return re;
            }
            return re;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns itself so XAML can use the converter inline.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
