using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class BenefitView : ContentView
{
    /// <summary>
    /// This bindable property and TextStyleProperty back the write-only wrappers below, so the XAML
    /// can bind to the values that are set.
    /// </summary>
    public static readonly BindableProperty IconColorProperty =
        BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(BenefitView));

    public static readonly BindableProperty TextStyleProperty =
        BindableProperty.Create(nameof(TextStyle), typeof(Style), typeof(BenefitView));

    public BenefitView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The property has a setter only; reading goes through GetValue on TextStyleProperty.
    /// </summary>
    public Style TextStyle { set => SetValue(TextStyleProperty, value); }

    public Color IconColor { set => SetValue(IconColorProperty, value); }
}
