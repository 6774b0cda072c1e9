// Stand-in for CommunityToolkit.Maui's TouchBehavior: makes a view tappable (a tap gesture on the view,
// which the stand-in screen's `tap` uses) and runs Command on a tap; while pressed the view takes
// PressedOpacity and PressedScale.
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public class TouchBehavior : BaseBehavior<View>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TouchBehavior));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TouchBehavior));
    /// <summary>
    /// LongPressCommand and LongPressDuration are stored but never read in this stub, so a long
    /// press runs nothing, unlike the toolkit, which runs LongPressCommand once a press is held
    /// that many milliseconds.
    /// </summary>
    public static readonly BindableProperty LongPressCommandProperty = BindableProperty.Create(nameof(LongPressCommand), typeof(ICommand), typeof(TouchBehavior));
    public static readonly BindableProperty LongPressDurationProperty = BindableProperty.Create(nameof(LongPressDuration), typeof(int), typeof(TouchBehavior), 500);
    public static readonly BindableProperty PressedOpacityProperty = BindableProperty.Create(nameof(PressedOpacity), typeof(double), typeof(TouchBehavior), 1.0);
    public static readonly BindableProperty PressedScaleProperty = BindableProperty.Create(nameof(PressedScale), typeof(double), typeof(TouchBehavior), 1.0);

    readonly TapGestureRecognizer _tap = new();
    double _defaultOpacity = 1, _defaultScale = 1;

    public TouchBehavior()
    {
        _tap.Tapped += (_, _) => Tap();
    }

    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    public ICommand LongPressCommand { get => (ICommand)GetValue(LongPressCommandProperty); set => SetValue(LongPressCommandProperty, value); }
    public int LongPressDuration { get => (int)GetValue(LongPressDurationProperty); set => SetValue(LongPressDurationProperty, value); }
    public double PressedOpacity { get => (double)GetValue(PressedOpacityProperty); set => SetValue(PressedOpacityProperty, value); }
    public double PressedScale { get => (double)GetValue(PressedScaleProperty); set => SetValue(PressedScaleProperty, value); }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        _defaultOpacity = bindable.Opacity;
        _defaultScale = bindable.Scale;
        bindable.GestureRecognizers.Add(_tap);
    }

    protected override void OnDetachingFrom(View bindable)
    {
        bindable.GestureRecognizers.Remove(_tap);
        base.OnDetachingFrom(bindable);
    }

    /// <summary>Puts the view back to its untouched look.</summary>
    public void Reset()
    {
        if (View is null)
            return;
        View.Opacity = _defaultOpacity;
        View.Scale = _defaultScale;
    }

    /// <summary>
    /// The pressed opacity and scale are set and undone within this one call, so no pressed look
    /// stays on screen, unlike the toolkit, which holds it while the finger is down.
    /// </summary>
    void Tap()
    {
        if (View is not null)
        {
            View.Opacity = PressedOpacity;
            View.Scale = PressedScale;
        }
        if (Command?.CanExecute(CommandParameter) == true)
            Command.Execute(CommandParameter);
        Reset();
    }
}
