// Stand-in for CommunityToolkit.Maui's LazyView: a view whose content is made only when LoadViewAsync runs.
namespace CommunityToolkit.Maui.Views;

public abstract class LazyView : ContentView
{
    public static readonly BindableProperty HasLazyViewLoadedProperty = BindableProperty.Create(nameof(HasLazyViewLoaded), typeof(bool), typeof(LazyView), false);

    public bool HasLazyViewLoaded
    {
        get => (bool)GetValue(HasLazyViewLoadedProperty);
        protected set => SetValue(HasLazyViewLoadedProperty, value);
    }

    public abstract ValueTask LoadViewAsync(CancellationToken token = default);
}

public class LazyView<TView> : LazyView where TView : View, new()
{
    public override ValueTask LoadViewAsync(CancellationToken token = default)
    {
        Content = new TView { BindingContext = BindingContext };
        HasLazyViewLoaded = true;
        return ValueTask.CompletedTask;
    }
}
