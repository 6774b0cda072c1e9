/*
 * Tracking card whose write-only properties push the title, value, icon and color directly into
 * named child elements. Only IsActive is kept in a bindable property, and this code does not apply
 * it to any element.
 */
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyTrackingCardView : ExtendedBorder
{
    public static readonly BindableProperty IsActiveProperty =
        BindableProperty.Create(nameof(IsActive), typeof(bool), typeof(DXMyJourneyTrackingCardView));

    public DXMyJourneyTrackingCardView()
    {
        InitializeComponent();
    }

    public string Title
    {
        set => Label1.Text = value;
    }

    public string Value
    {
        set => Label2.Text = value;
    }

    public ImageSource IconSource
    {
        set => Icon.Source = value;
    }

    public Color Color
    {
        set => Root.Color = value;
    }

    public bool IsActive
    {
        set => SetValue(IsActiveProperty, value);
    }
}
