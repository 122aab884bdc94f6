/*
 * Value converter, usable directly as a markup extension, that turns a tab header status into a
 * background brush.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace IxneVio.CommonControls.UI.TreeConfiguration.Converters
{
    public class EnumButtonColorConverter : MarkupExtension, IValueConverter
    {
        public EnumButtonColorConverter() { }

        /// <summary>
        /// The enum is matched by name, so any enum value whose name equals a
        /// CustomTabControlHeaderColor member maps. Ready gives light green and Empty gives
        /// (255,115,115). Set, other values and a failed parse keep the default (255,255,128). A
        /// null value throws from GetType, which is outside the try.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var re = new SolidColorBrush(Color.FromArgb(255, 255, 255, 128));
            if (value.GetType().IsEnum)
            {
                try
                {
                    CustomTabControlHeaderColor c = (CustomTabControlHeaderColor)Enum.Parse(typeof(CustomTabControlHeaderColor), value.ToString());                    

                    if (c == CustomTabControlHeaderColor.Ready)
                    {
                        re = new SolidColorBrush(Color.FromRgb(System.Drawing.Color.LightGreen.R, System.Drawing.Color.LightGreen.G, System.Drawing.Color.LightGreen.B));
                    }
                    else if (c == CustomTabControlHeaderColor.Empty)
                    {
                        re = new SolidColorBrush(Color.FromArgb(255, 255, 115, 115));
                    }
                }
                catch
                {
                    return re;
                }
            }
            return re;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returning itself lets XAML use the converter inline without declaring it as a resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
