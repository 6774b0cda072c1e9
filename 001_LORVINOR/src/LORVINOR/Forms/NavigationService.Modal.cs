namespace LORVINOR.Forms;

public partial class NavigationService
{
    /// <summary>
    /// Opens the page of the view model over the app (the shell's route named after the view model),
    /// with the values added.
    /// </summary>
    public static ModalNavigation<TViewModel> CreateModal<TViewModel>() where TViewModel : ViewModelBase => new();
}

/// <summary>
/// The values a page is opened with, then its opening.
/// </summary>
public class ModalNavigation<TViewModel> where TViewModel : ViewModelBase
{
    readonly Dictionary<string, object> _query = new();

    public ModalNavigation<TViewModel> AddQuery(string key, object value)
    {
        _query[key] = value;
        return this;
    }

    public Task NavigateAsync() => Shell.Current.GoToAsync(typeof(TViewModel).Name, true, _query);
}
