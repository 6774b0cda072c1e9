/*
 * Defers lazy loading until the view is visible: each IsVisible change calls LoadViewIfNeeded,
 * which starts LoadViewAsync at most once per instance. The async load is not awaited.
 */
namespace BradeNor.CustomControls;

public abstract class BaseVisibilityLazyView :
    LazyView
{
    int _loadedTimes;

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == IsVisibleProperty.PropertyName)
            LoadViewIfNeeded();
    }

    protected void LoadViewIfNeeded()
    {
        if (!IsVisible || _loadedTimes > 0)
            return;

        _loadedTimes++;
        _ = LoadViewAsync();
    }
}
