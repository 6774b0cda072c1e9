/*
 * Subscribes to the view model's property changes before binding it to the page.
 */
using BradeNor.Debug.WebJoinFlow.ViewModels;

namespace BradeNor.Debug.WebJoinFlow.Views;

public partial class WebJoinFlowDebugPage
{
    public WebJoinFlowDebugPage()
    {
        InitializeComponent();
        var viewModel = new WebJoinFlowDebugViewModel();
        viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        BindingContext = viewModel;
    }
}
