namespace BradeNor.CustomControls;

public class LazyView :
    CommunityToolkit.Maui.Views.LazyView
{
    DataTemplate? __ItemTemplate;
    public DataTemplate? ItemTemplate
    {
        set
        {
            // Assigning the same instance again raises no property change.
            if (ReferenceEquals(__ItemTemplate, value))
                return;
            
            __ItemTemplate = value;
            OnPropertyChanged();
        }
    }
}
