/*
 * Round icon view. The icon source is pushed straight into the Icon image, while the color is
 * stored in a bindable property that the XAML can bind to through Self's binding context.
 */
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyRoundIconView : ContentView
{
    public static readonly BindableProperty ColorProperty =
        BindableProperty.Create(nameof(Color), typeof(Color), typeof(DXMyJourneyRoundIconView));

    public DXMyJourneyRoundIconView()
    {
        InitializeComponent();

        Self.BindingContext = this;
    }

    public ImageSource IconSource
    {
        set => Icon.Source = value;
    }

    public Color Color
    {
        set => SetValue(ColorProperty, value);
    }
}
