/*
 * Builds the perk details page around its view model. The promo code field gets the code and the
 * copy command up front, and later copy-state changes are pushed to the field through the page
 * dispatcher.
 */
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerkDetailsPage
{
    public PerkDetailsPage(PerkDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // The code is copied into the field once here; this constructor does not read later
        // changes to PromoCode.
        PromoCodeField.PromoCode = viewModel.PromoCode;
        PromoCodeField.Command = viewModel.CopyPromoCodeCommand;
        viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        // A second handler, added beside ViewModelOnPropertyChanged, mirrors IsPromoCodeCopied
        // into the field on the dispatcher.
        viewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(PerkDetailsViewModel.IsPromoCodeCopied))
                Dispatcher.Dispatch(() => PromoCodeField.IsCopied = viewModel.IsPromoCodeCopied);
        };
        UpdateToolbarButtonBackground();
    }

    public static PerkDetailsPage Create(BffPerk perk) => new(new PerkDetailsViewModel(perk));
}
