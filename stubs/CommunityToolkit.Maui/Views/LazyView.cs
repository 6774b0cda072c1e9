// Stand-in for CommunityToolkit.Maui's LazyView: a view whose content is made only when LoadViewAsync runs.
namespace CommunityToolkit.Maui.Views;

public class LazyView : ContentView
{
    public static readonly BindableProperty HasLazyViewLoadedProperty = BindableProperty.Create(nameof(HasLazyViewLoaded), typeof(bool), typeof(LazyView), false);

    public bool HasLazyViewLoaded
    {
        get => (bool)GetValue(HasLazyViewLoadedProperty);
        protected set => SetValue(HasLazyViewLoadedProperty, value);
    }

    /// <summary>Makes the content; a view that makes none is loaded as it is.</summary>
    public virtual ValueTask LoadViewAsync(CancellationToken token = default)
    {
        HasLazyViewLoaded = true;
        return ValueTask.CompletedTask;
    }
}

public class LazyView<TView> : LazyView where TView : View, new()
{
    public override ValueTask LoadViewAsync(CancellationToken token = default)
    {
        Content = new TView { BindingContext = BindingContext };
        return base.LoadViewAsync(token);
    }
}
