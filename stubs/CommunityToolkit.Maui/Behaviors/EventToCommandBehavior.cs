// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior: runs Command when the view raises the
// event named by EventName (the event's args are the parameter unless CommandParameter is set).
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : BaseBehavior<VisualElement>
{
    /// <summary>
    /// An EventName changed after the behavior is attached is not applied in this stub; the
    /// toolkit's behavior moves its handler to the new event.
    /// </summary>
    public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    EventInfo _event;
    Delegate _handler;

    public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        _event = bindable.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");
        _handler = typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)
            .CreateDelegate(_event.EventHandlerType, this);
        _event.AddEventHandler(bindable, _handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        _event?.RemoveEventHandler(bindable, _handler);
        base.OnDetachingFrom(bindable);
    }

    void OnEvent(object sender, EventArgs eventArgs)
    {
        var parameter = CommandParameter ?? eventArgs;
        if (Command?.CanExecute(parameter) == true)
            Command.Execute(parameter);
    }
}
