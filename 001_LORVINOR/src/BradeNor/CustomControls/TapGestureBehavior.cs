/*
 * An attachable behaviour that adds one tap gesture recognizer to its view while attached. On each
 * tap it runs Command with CommandParameter when the command allows it. The commands and
 * parameters are bindable, so they can come from the view's binding context.
 */
using System.Windows.Input;

namespace BradeNor.CustomControls;

/// <summary>
/// Makes its view tappable: a tap runs Command with CommandParameter. TapDownCommand, with
/// TappedCommandParameter, is for the moment the finger goes down.
/// </summary>
public class TapGestureBehavior : Behavior<View>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureBehavior));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureBehavior));
    public static readonly BindableProperty TapDownCommandProperty = BindableProperty.Create(nameof(TapDownCommand), typeof(ICommand), typeof(TapGestureBehavior));
    public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create(nameof(TappedCommandParameter), typeof(object), typeof(TapGestureBehavior));

    /// <summary>
    /// One recognizer is made with each behaviour; the same instance is added on attach and removed
    /// on detach.
    /// </summary>
    readonly TapGestureRecognizer _tap = new();

    public TapGestureBehavior()
    {
        _tap.Tapped += (_, _) =>
        {
            // With no command nothing runs; CanExecute is asked with the same parameter that
            // Execute gets.
            if (Command?.CanExecute(CommandParameter) == true)
                Command.Execute(CommandParameter);
        };
    }

    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

    public ICommand TapDownCommand { get => (ICommand)GetValue(TapDownCommandProperty); set => SetValue(TapDownCommandProperty, value); }

    public object TappedCommandParameter { get => GetValue(TappedCommandParameterProperty); set => SetValue(TappedCommandParameterProperty, value); }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        // From here until detach, taps on the view reach the recognizer.
        bindable.GestureRecognizers.Add(_tap);
    }

    protected override void OnDetachingFrom(View bindable)
    {
        // Removed before the base detach, so no tap runs the command once the behaviour has left
        // the view.
        bindable.GestureRecognizers.Remove(_tap);
        base.OnDetachingFrom(bindable);
    }
}
