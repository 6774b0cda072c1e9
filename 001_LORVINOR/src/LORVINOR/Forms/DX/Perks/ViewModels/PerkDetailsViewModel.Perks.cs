using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

/// <summary>
/// How the back button of the perk's details looks over the perk's image.
/// </summary>
public record PerkBackButton(bool BackgroundIsLight);

public partial class PerkDetailsViewModel
{
    /// <summary>
    /// The perk as the backend gave it to the member: a perk they can't redeem comes inactive,
    /// without its promo code.
    /// </summary>
    public PerkDetailsViewModel(BffPerk perk)
    {
        _perk = perk;
        _perkMemberBehaviour = DependencyContainer.Resolve<IPerkMemberBehaviour>();
        Name = perk.Title;
        Description = perk.Description;
        Image = perk.Image;
        BusinessImage = perk.BusinessImage;
        IsHeroImageVisible = !string.IsNullOrEmpty(perk.Image);
        LegalDisclaimer = perk.LegalDisclaimer;
        Inactive = perk.Inactive;
        IsBlackCardOnly = perk.IsBlackCard;
        PromoCode = perk.PromoCode;
        IsPromoCodeVisible = !string.IsNullOrEmpty(perk.PromoCode);
        Amount = perk.Amount;
        StrikethroughAmount = perk.StrikethroughAmount;
        Discount = perk.DiscountPercent;
        IsDiscountVisible = !string.IsNullOrEmpty(perk.DiscountPercent);
        ButtonText = perk.Inactive ? BradeNor.Resources.Strings.UpgradeToBC : BradeNor.Resources.Strings.Perks_HowRedeemOffer;
    }

    PerkPageNavigation NavigationService { get; } = new();

    public PerkBackButton BackButton { get; } = new(false);

    public bool IsBackButtonFilled { get; set; }

    public bool HasBackButton => true;

    public Color BackButtonBackgroundColor => IsBackButtonFilled ? Colors.White : Colors.Transparent;

    public Color BackButtonForegroundColor => IsBackButtonFilled ? Colors.Black : Colors.White;

    public ICommand EmptyBackCommand => new AsyncRelayCommand(() => Shell.Current.Navigation.PopAsync());
}
