/*
 * Scrolls the club list back to its first item, with no animation, whenever a bound
 * ListViewModel's Clubs collection raises Reset.
 */
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ListView : ContentView
{
    public ListView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not ListViewModel viewModel)
        {
            return;
        }

        // Removing the handler before adding it keeps a single subscription when the same view
        // model is bound again.
        viewModel.Clubs.Reset -= ViewModelOnClubsReset;
        viewModel.Clubs.Reset += ViewModelOnClubsReset;
    }

    private void ViewModelOnClubsReset() =>
        View.ScrollTo(0, animate: false);
}
