/*
 * Fills two benefit lists each time the page appears: current membership benefits and upgrade
 * benefits, both without the guest pass. Extra personal training amenities are inserted into the
 * upgrade list with a count text chosen by the user's membership, and the computed flags are then
 * announced again. The view model also opens the refer-a-friend page from the banner service. Its
 * black card guest flow loads eligibility once, then shows either an error toast or a guest
 * selection popup.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Forms.DX.Upgrade.Upgrade_Association_And_Upgrade;
using LORVINOR.Forms.DX.Utilities.PopupMsg;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Resources;
using Serilog;

namespace LORVINOR.Forms.DX.MembershipBenefits.ViewModels;

public class DXMembershipBenefitsViewModel : ViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IMembershipUpgradeHandler _upgradeHandler;
    private readonly IPFX _pfxService;
    private readonly IAmenitiesService _amenitiesService;
    private readonly IBlackCardGuestManager _bcgManager;
    private bool _isLoading;
    private DXMembershipCardViewModel _membershipCard;
    /// <summary>
    /// Both collections are readonly and refilled in place, so bound views keep the same instances
    /// across reloads.
    /// </summary>
    private readonly SmartObservableCollection<BenefitModel> _amenities = [];
    private readonly SmartObservableCollection<BenefitModel> _pfPlusAmenities = [];

    public bool IsPerksSectionVisible => _featureAvailability.CheckFeatureIsAvailableForDisplaying(Feature.UpgradeMembership);
    
    public ICommand ReferFriendCommand { get; }
    public ICommand BlackCardGuestCommand { get; }
    public ICommand ShowPerksCommand { get; }

    public bool IsLoading
    {
        set => SetProperty(ref _isLoading, value);
    }

    public DXMembershipCardViewModel MembershipCard
    {
        get => _membershipCard;
        private set => SetProperty(ref _membershipCard, value);
    }

    public bool IsGuestPassDisabled => Amenities.Any(i => string.Equals(i.Name, AmenityConsts.GuestPass, StringComparison.OrdinalIgnoreCase) && !i.IsSubAmenityActive);

    /// <summary>
    /// True when the personal training toolkit entry in the upgrade list carries the note marker
    /// "1*" ("2*" on the next line). Both comparisons are exact and case-sensitive.
    /// </summary>
    public bool IsNote1Visible => PfPlusAmenities.Any(i => i.Name == AmenityConsts.PersonalTrainingToolkit && i.Notes == "1*");
    public bool IsNote2Visible => PfPlusAmenities.Any(i => i.Name == AmenityConsts.PersonalTrainingToolkit && i.Notes == "2*");

    public SmartObservableCollection<BenefitModel> Amenities => _amenities;
    public SmartObservableCollection<BenefitModel> PfPlusAmenities => _pfPlusAmenities;

    public override void PageAppearing()
    {
        InitMembershipCard();
    }

    /// <summary>
    /// Runs on every PageAppearing, so the lists reload each time the page shows. IsLoading stays
    /// on across both service calls.
    /// </summary>
    private async void InitMembershipCard()
    {
        IsLoading = true;
        var amenities = await _amenitiesService.GetAmenities(true);
        var responseClub = await _pfxService.GettingClubDetails(_userManager.MainUser.UserClubId);
        InitAmenities(amenities, responseClub);
        IsLoading = false;
    }

    private void InitAmenities(Amenities amenities, BffExtendedClub club)
    {
        // Both lists are cleared before refilling, so a reload never duplicates entries.
        Amenities.Clear();
        PfPlusAmenities.Clear();
        Amenities.AddRange(amenities.CurrentMembership.Where(i => !string.Equals(i.Name, AmenityConsts.GuestPass, StringComparison.OrdinalIgnoreCase)));
        var pfPlusAmenities = amenities.PfPlusUpgrade.Where(i => !string.Equals(i.Name, AmenityConsts.GuestPass, StringComparison.OrdinalIgnoreCase));
        PfPlusAmenities.AddRange(pfPlusAmenities);
        // The black card guest upgrade entry shows a fixed message in place of its own upgrade
        // text.
        var blackCardGuest = PfPlusAmenities.FirstOrDefault(i => string.Equals(i.Name, AmenityConsts.BlackCardGuest, StringComparison.OrdinalIgnoreCase));
        if (blackCardGuest != null)
        {
            blackCardGuest.UpgradeMembershipsText = Strings.Native_BCGOnlyMsg;
        }
        var additionalPersonalTrainingAmenities = amenities.ExtraAmenities.Where(
            a => string.Equals(a.Name, AmenityConsts.PersonalTrainingAdvanced, StringComparison.OrdinalIgnoreCase) || string.Equals(a.Name, AmenityConsts.PersonalTrainingBasic, StringComparison.OrdinalIgnoreCase));
        var membership = _userManager.MainUser.UserMembership.Membership.ToMembershipType();
        // Arms are tried in order. Premium gives "2"; the Dre_m types and black card lifetime or
        // evolution give "3", and this is checked before Basic; Basic gives "1"; anything else
        // gives "0".
        var timesText = membership switch
        {
            MembershipType.Premium => "2",
            MembershipType.Dre_m or MembershipType.Dre_m_DT or MembershipType.Dre__m_DT => "3",
            _ when membership.IsBlackCardLifeTimeOrEvolution() => "3",
            MembershipType.Basic => "1",
            _ => "0"
        };
        // Runs the deferred query once, so the length check and the loop see the same items.
        var ptAmenities = additionalPersonalTrainingAmenities as FitnessAmenity[] ?? additionalPersonalTrainingAmenities.ToArray();
        if (ptAmenities.Length > 0)
        {
            foreach (var amenity in ptAmenities)
            {
                // The position is recomputed for each amenity: before a trailing Mirror, three
                // from the end when the list ends with TopNotch, otherwise at the end. Example:
                // [X, Mirror] with A then B gives [X, A, Mirror], then [X, A, B, Mirror]. The
                // TopNotch case needs at least three items, or Count - 3 is negative.
                var index = string.Equals(PfPlusAmenities.LastOrDefault()?.Name, AmenityConsts.Mirror, StringComparison.OrdinalIgnoreCase) ? PfPlusAmenities.Count - 1
                    : string.Equals(PfPlusAmenities.LastOrDefault()?.Name, AmenityConsts.TopNotch, StringComparison.OrdinalIgnoreCase) ? PfPlusAmenities.Count - 3
                    : PfPlusAmenities.Count;
                PfPlusAmenities.Insert(index,
                    new BenefitModel
                    {
                        Name = amenity.Name.Replace(AmenityConsts.PersonalTrainingToolkit, Strings.Native_PersonalTrainingToolkit),
                        IsActive = true,
                        UpgradeMembershipsText = timesText
                    });
            }
        }
        // These properties are computed and have no setters, so their change is raised by hand
        // after the lists are rebuilt.
        OnPropertyChanged(nameof(IsGuestPassDisabled));
        OnPropertyChanged(nameof(IsNote1Visible));
        OnPropertyChanged(nameof(IsNote2Visible));
    }

    /// <summary>
    /// The loader is cleared before the response is checked. A failed call, or a missing
    /// refer-a-friend banner URL, only logs and returns. The banner is matched by position,
    /// ignoring case. The page opens as a modal with the refer-a-friend title and its share button
    /// hidden.
    /// </summary>
    private async Task ReferFriend()
    {
        IsLoading = true;
        var response = await _pfxService.GetPFXBanners();
        IsLoading = false;
        if (!response.Success)
        {
            Log.ForContext(Constants.SourceContext, nameof(DXMembershipBenefitsViewModel))
                .Error("GetPFXBanners request returned invalid response");
            return;
        }
        
        var url = response.Data.Banners.FirstOrDefault(i => string.Equals(i.Position, BannerPosition.ReferAFriend, StringComparison.OrdinalIgnoreCase))?.Url;
        
        if (string.IsNullOrEmpty(url))
        {
            Log.ForContext(Constants.SourceContext, nameof(DXMembershipBenefitsViewModel))
                .Error("Refer a friend url was empty");
            return;
        }
        
        await NavigationService.CreateModal<WebPageViewModel>()
            .AddQuery(Constants.Url, url)
            .AddQuery(Constants.Title, Strings.Native_ReferAFriend)
            .AddQuery(Constants.ShareButtonIsVisible, false)
            .NavigateAsync();
    }

    private async Task BlackCardGuest()
    {
        await ExecuteWithLoader(async () =>
        {
            // Eligibility is fetched only when there is no cached info yet.
            if (_bcgManager.BlackCardGuestInfo == null)
            {
                await _bcgManager.GetAllEligibleBlackCardGuestAsync();
            }
            
            var bscInfo = _bcgManager.BlackCardGuestInfo;
            // Covers both missing info and no free pass. When the info is null, the date passed to
            // the message is null.
            if (bscInfo is not { IsFreepassAvailable: true })
            {
                await ModalPopupHelper.ShowErrorToastMessage(string.Format(Strings.Native_BCGOnlyOnceMsg,bscInfo?.BlackcardGuestNextIssueDate));
                return;
            }
            
            // The selectable count is capped at 5: 8 available guests gives 5, and 3 gives 3.
            var selectionModel = new BlackCardGuestSelectionModel(
                bscInfo.AvailableBlackCardGuestsNumber <= 5
                    ? bscInfo.AvailableBlackCardGuestsNumber
                    : 5, 1);
            var popup = new BlackCardGuestSelectionModalPopup(selectionModel);
            // Submitting navigates only when the popup has a guest selector. The selector is
            // passed to the next page under the selection model's type name.
            popup.SubmitBtnClickedEvent = async () =>
            {
                if (popup.GuestSelector == null)
                {
                    return;
                }

                await NavigationService.CreateModal<BCGCopySendingViewModel>()
                    .AddQuery(nameof(BlackCardGuestSelectionModel), popup.GuestSelector)
                    .NavigateAsync();
            };
            await popup.ShowAsync();
        });
    }
}
