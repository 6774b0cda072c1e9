/*
 * A horizontal header row for a join-flow expander, built from its markup in the constructor. It
 * has two bindable properties that markup can set or bind: the header text, which defaults to
 * empty, and the Expander the header belongs to.
 */
using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXJoinFlowExpanderHeader : HorizontalStackLayout
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(DXJoinFlowExpanderHeader),
            defaultValue: string.Empty);

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    /// <summary>
    /// Has no default value, so it stays null until markup or code assigns it.
    /// </summary>
    public static readonly BindableProperty ParentExpanderProperty =
        BindableProperty.Create(
            nameof(ParentExpander),
            typeof(Expander),
            typeof(DXJoinFlowExpanderHeader));

    public Expander ParentExpander { get => (Expander)GetValue(ParentExpanderProperty); set => SetValue(ParentExpanderProperty, value); }

    public DXJoinFlowExpanderHeader()
    {
        InitializeComponent();
    }
}
