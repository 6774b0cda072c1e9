/*
 * An extended label whose markup is loaded at construction and which adds two bindable properties:
 * a text and a flag for inverting the label colour.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

namespace BradeNor.CustomControls;

public partial class BannerView : ExtendedLabel
{
    public BannerView()
    {
        InitializeComponent();
    }

    public static readonly BindableProperty InverseLabelColorProperty = BindableProperty.Create(nameof(InverseLabelColor), typeof(bool), typeof(BannerView), default(bool));
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(BannerView), default(string));

    /// <summary>
    /// Both wrappers are set-only, so their values can be read only through GetValue or a binding
    /// to the property.
    /// </summary>
    public bool InverseLabelColor { set => SetValue(InverseLabelColorProperty, value); }
    public string Text { set => SetValue(TextProperty, value); }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
    }
}
