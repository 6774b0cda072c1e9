using LORVINOR.Forms;

namespace BradeNor.Home.ViewModels;

public abstract partial class ProxyTabViewModel<T>
{
    protected ProxyTabViewModel(T contentViewModel)
    {
        ContentViewModel = contentViewModel;
    }

    /// <summary>
    /// The view model the tab shows.
    /// </summary>
    public T ContentViewModel { get; }
}
