// Stand-in for CommunityToolkit.Maui's behavior base: a behavior takes the binding context of the
// view it is attached to, so its bindings ({Binding SomeCommand}) resolve against the view's model.
namespace CommunityToolkit.Maui.Behaviors;

public abstract class BaseBehavior<TView> : Behavior<TView> where TView : BindableObject
{
    protected TView View { get; private set; }

    protected override void OnAttachedTo(TView bindable)
    {
        base.OnAttachedTo(bindable);
        View = bindable;
        SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
    }

    protected override void OnDetachingFrom(TView bindable)
    {
        RemoveBinding(BindingContextProperty);
        View = null;
        base.OnDetachingFrom(bindable);
    }
}
