/*
 * Sizes the club card's buttons by chooser mode each time a ClubCardViewModel becomes the binding
 * context; any other context leaves the layout as it is.
 */
#nullable enable

using LORVINOR.Core;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.Ancillary;

public partial class ClubCardButtonsView : ContentView
{
    public ClubCardButtonsView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not ClubCardViewModel viewModel)
            return;

        // The secondary layout must run first, because the link width reads
        // SecondaryButton.IsVisible, which that call sets.
        SetSecondaryButtonLayout(viewModel.ChooserMode);
        SetLinkButtonLayout(viewModel.ChooserMode);
    }

    private void SetLinkButtonLayout(ChooserMode mode)
    {
        var secondaryVisible = SecondaryButton.IsVisible;

        // ChangeClub caps the link at 185 while the secondary button shows and leaves it unbounded
        // otherwise; every other mode caps it at 210.
        LinkButton.MaximumWidthRequest = mode switch
        {
            ChooserMode.ChangeClub => secondaryVisible ? 185 : double.PositiveInfinity,
            _ => 210
        };
    }

    private void SetSecondaryButtonLayout(ChooserMode mode)
    {
        if (mode == ChooserMode.ChangeClub)
        {
            SecondaryButton.IsVisible = true;
            SecondaryButton.WidthRequest = 100;
        }
        else
        {
            SecondaryButton.IsVisible = false;
        }
    }
}
