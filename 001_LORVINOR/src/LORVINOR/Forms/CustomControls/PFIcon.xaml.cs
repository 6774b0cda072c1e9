/*
 * Extends the cached SVG image with a bindable Color that starts as Transparent; the property has
 * only a setter here, and the OnPropertyChanged override just forwards to the base.
 */
using System.Runtime.CompilerServices;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms.CustomControls;

public class PFIcon : SvgCachedImage
{
    public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(PFIcon), defaultValue: Colors.Transparent);
    public Microsoft.Maui.Graphics.Color Color
    {
        set => SetValue(ColorProperty, value);
    }
    
    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }
}
