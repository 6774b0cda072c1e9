/*
 * Base for tabs that wrap a content view model. Each page lifecycle call (cleanup, appearing and
 * disappearing) runs the tab's own handling first, then forwards to ContentViewModel.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms;

namespace BradeNor.Home.ViewModels;

public abstract partial class ProxyTabViewModel<T> : TabViewModel where T: ViewModelBase
{
    

    public override void OnPageCleanup()
    {
        base.OnPageCleanup();
        ContentViewModel.OnPageCleanup();        
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
        ContentViewModel.PageAppearing();
        
    }

    public override void PageDisappearing()
    {
        base.PageDisappearing();
        ContentViewModel.PageDisappearing();
    }
}
