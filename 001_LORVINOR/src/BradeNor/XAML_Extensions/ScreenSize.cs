/*
 * XAML markup extension that returns a thickness chosen by device: the Minimized value on an iPod
 * touch and the Default value on every other device. A value left unset comes back as a zero
 * thickness.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;

namespace BradeNor.XAML_Extensions
{
    public class ScreenSize : IMarkupExtension
    {
        public Thickness Default { set => _default = value; }
        Thickness _default;

        public Thickness Minimized { set => _minimized = value; }
        Thickness _minimized;

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (App.Current.IsIPodTouch())
                return _minimized;

            return _default;
        }
    }
}
