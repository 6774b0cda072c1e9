using System.ComponentModel;
using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class ContentPageWithLoaderBase : ContentPageBase
{
    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    protected override void TrackScreenIfNeeded()
    {
    }

    /// <summary>
    /// When the view model stops being busy, clicks are allowed again; a sender that is not a
    /// ViewModelBase would throw here.
    /// </summary>
    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModelBase.IsBusy))
        {
            var viewModel = (sender as ViewModelBase);
            if (!viewModel.IsBusy)
            {
                viewModel.CanHandleClicks = true;
            }
        }
    }
}
