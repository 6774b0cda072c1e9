/*
 * Border whose tap gesture carries Command and whose default, pressed and disabled looks are set
 * by writing into the setters of named visual states. Setter 0 of each state holds the background
 * colour and setter 1 of the pressed state holds its opacity. The indexed property setters
 * therefore depend on the states being declared in that order.
 */
using System.Windows.Input;

namespace BradeNor.CustomControls;

public partial class TouchableBorder : Border
{
    public Color DefaultBackgroundColor
    {
        set => DefaultVisualState.Setters[0].Value = value;
    }

    public Color PressedBackgroundColor
    {
        set => PressedVisualState.Setters[0].Value = value;
    }

    public double PressedOpacity
    {
        set => PressedVisualState.Setters[1].Value = value;
    }

    public Color DisabledBackgroundColor
    {
        set => DisabledVisualState.Setters[0].Value = value;
    }

    /// <summary>
    /// Forwards a bindable-property change to the virtual hook, casting both values to ICommand;
    /// values of any other type arrive as null.
    /// </summary>
    private static void OnCommandChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        (bindable as TouchableBorder).OnCommandChanged(oldvalue as ICommand, newvalue as ICommand);
    }

    /// <summary>
    /// Empty by default; subclasses override it to react when the command is replaced.
    /// </summary>
    protected virtual void OnCommandChanged(ICommand oldValue, ICommand newValue) { }

    public ICommand Command
    {
        get => TapGesture.Command;
        set
        {
            TapGesture.Command = value;
            // The same command is set as the gesture's Command and as its TapDownCommand.
            TapGesture.TapDownCommand = value;
        }
    }

    public object CommandParameter
    {
        set
        {
            TapGesture.CommandParameter = value;
            // Both of the gesture's parameter properties receive the same value.
            TapGesture.TappedCommandParameter = value;
        }
    }

    /// <summary>
    /// Reset TouchBehavior e.g. when listview resize height properties of the items.
    /// Otherwise the animation gets corrupted with e.g. ColorAnimation.
    /// </summary>
    public void ResetTouchBehavior()
    {
        if (PressedVisualState is null)
            return;

        // The values are read before Clear, which discards the setters. The casts below expect a
        // Color in setter 0 and a double in setter 1.
        var pressedBackgroundColor = PressedVisualState.Setters[0].Value;
        var pressedOpacity = PressedVisualState.Setters[1].Value;

        // New setters with the same values replace the old ones in the same order, so index 0
        // stays the colour and index 1 the opacity.
        PressedVisualState.Setters.Clear();
        PressedVisualState.Setters.Add(new()
        {
            Property = BackgroundColorProperty,
            Value = (Color)pressedBackgroundColor
        });
        PressedVisualState.Setters.Add(new()
        {
            Property = OpacityProperty,
            Value = (double)pressedOpacity
        });
    }

    /// <summary>
    /// Change notifications go on while disabled too, so bindings and the handler see the disabling
    /// and what changes in that state.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
    }
}
