using System.Windows.Input;

namespace BradeNor.Debug.WebJoinFlow.Views;

public partial class ErrorView
{
    /// <summary>
    /// What the view shows and runs: the binding context of the view it stands in.
    /// </summary>
    public object ProxiedParent => (Parent as VisualElement)?.BindingContext;

    /// <summary>
    /// Leaves the page the error shows on.
    /// </summary>
    public ICommand CancelCommand => new Command(() => Navigation.PopAsync());
}
