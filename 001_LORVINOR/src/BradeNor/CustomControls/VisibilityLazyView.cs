/*
 * Visibility-triggered lazy view with a set-only ItemTemplate that raises PropertyChanged only
 * when a different template instance is assigned.
 */
namespace BradeNor.CustomControls;

public class VisibilityLazyView :
    BaseVisibilityLazyView
{
    DataTemplate? _itemTemplate;
    public DataTemplate? ItemTemplate
    {
        set
        {
            if (ReferenceEquals(_itemTemplate, value))
                return;

            _itemTemplate = value;
            OnPropertyChanged();
        }
    }
}
