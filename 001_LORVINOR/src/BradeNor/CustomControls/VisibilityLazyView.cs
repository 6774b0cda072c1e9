namespace BradeNor.CustomControls;

public class VisibilityLazyView :
    BaseVisibilityLazyView
{
    DataTemplate? __ItemTemplate;
    public DataTemplate? ItemTemplate
    {
        set
        {
            // Reassigning the same template raises no change, so nothing is re-notified.
            if (ReferenceEquals(__ItemTemplate, value))
                return;

            __ItemTemplate = value;
            OnPropertyChanged();
        }
    }
}
