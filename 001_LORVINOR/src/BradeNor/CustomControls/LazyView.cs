/*
 * Adds a set-only ItemTemplate that raises PropertyChanged only when a different template instance
 * is assigned.
 */
namespace BradeNor.CustomControls;

public class LazyView :
    CommunityToolkit.Maui.Views.LazyView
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
