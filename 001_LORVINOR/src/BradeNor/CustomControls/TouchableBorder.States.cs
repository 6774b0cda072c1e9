/*
 * Gives the border three common visual states and a tap behaviour, all registered in the
 * constructor through InitializeComponent.
 */
namespace BradeNor.CustomControls;

/// <summary>
/// The border's visual states (each with its background and opacity setters, in that order) and
/// its tap gesture.
/// </summary>
public partial class TouchableBorder
{
    private readonly VisualState DefaultVisualState = State("Normal", 1);
    /// <summary>
    /// Pressed dims the border to 70% opacity, while every state keeps a transparent background.
    /// </summary>
    private readonly VisualState PressedVisualState = State("Pressed", 0.7);
    private readonly VisualState DisabledVisualState = State("Disabled", 1);
    private readonly TapGestureBehavior TapGesture = new();

    public TouchableBorder()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var states = new VisualStateGroup { Name = "CommonStates" };
        states.States.Add(DefaultVisualState);
        states.States.Add(PressedVisualState);
        states.States.Add(DisabledVisualState);
        VisualStateManager.SetVisualStateGroups(this, new VisualStateGroupList { states });
        Behaviors.Add(TapGesture);
    }

    /// <summary>
    /// Each state sets the background and then the opacity; Normal and Disabled both restore full
    /// opacity.
    /// </summary>
    private static VisualState State(string name, double opacity) => new()
    {
        Name = name,
        Setters =
        {
            new Setter { Property = BackgroundColorProperty, Value = Colors.Transparent },
            new Setter { Property = OpacityProperty, Value = opacity },
        },
    };
}
