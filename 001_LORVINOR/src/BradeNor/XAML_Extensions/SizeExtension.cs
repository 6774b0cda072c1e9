/*
 * XAML markup extension that picks one of three size values by device. Default is the value that
 * can be given without a property name.
 */
using System;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;

namespace BradeNor.XAML_Extensions
{
    [ContentProperty(nameof(Default))]
    public class SizeExtension : IMarkupExtension<double>
    {
        public double Default { set => _default = value; }
        double _default;

        public double Minimized { set => _minimized = value; }
        double _minimized;
        
        public double Average { set => _average = value; }
        double _average;
        
        public double Threshold { set => _threshold = value; }
        double _threshold;

        public double ProvideValue(IServiceProvider serviceProvider)
        {
            // The checks run in order and the first match wins. An iPod touch gives Minimized, an
            // iPad mini or iPhone 5 gives Average, a device that is small by Threshold gives
            // Minimized, and every other device gives Default. Unset values come back as 0.
            if (App.Current.IsIPodTouch())
            {
                return _minimized;
            }
            else if (App.Current.IsIPadMini() || App.Current.IsIPhone5())
            {
                return _average;
            }
            else if (App.Current.IsSmallDevice(_threshold))
            {
                return _minimized;
            }

            return _default;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
