/*
 * Card view model for one club in a chooser list, wrapping a club record with display fields,
 * commands and selection and favorite flags. Taps on the card and on the phone link log an
 * analytics click, formatted with the tracking name and club id, then call the owner's selection
 * action. The favorite icon calls an optional separate callback. Distance text appears only in
 * certain chooser modes and uses a country-specific formatter. The club label combines the
 * distance text with address, phone and announcements, so the distance text must be set first.
 */
using System.Windows.Input;
using Focus.PlanFinder.Constants;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.DTO.MapBox;
using LORVINOR.Core.Extensions;
using LORVINOR.Forms;
using PF.Models.DTO.PFX.MobileService;
using BradeNor.DX.Common.Util;
using String = System.String;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ClubCardViewModel : ViewModelBase, IClubItem
{
    private readonly BffBaseClub _source;
    private readonly IDeviceService _deviceService;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IConfiguredLocalizationService _configuredLocalizationService;
    private readonly Action<ClubCardViewModel> _onSelected;
    private readonly Action<ClubCardViewModel>? _onFavoriteClubSelected;
    private readonly Func<string> _getTrackingNameFunc;
    /// <summary>
    /// Null when no distance is known, which leaves DistanceText empty.
    /// </summary>
    private readonly double? _distanceInMeters;
    /// <summary>
    /// Selects a meters-to-text formatter through feature availability; the chosen function
    /// receives the raw meter value.
    /// </summary>
    private readonly CountrySpecific<Func<double, string>> _distanceConverter;
    private readonly ChooserMode _mode;
    private readonly double _addressMaxLines;
    private readonly double _phoneMaxLines;

    private bool _isSelected;
    private bool _isFavorite;
    private bool _isFavoriteIconVisible;

    private readonly string _announcementStandard;
    private readonly string _announcementStatus;
    
    public ICommand OpenClubDetailsCommand { get; }
    public ICommand ReviewPlansCommand { get; }
    public ICommand PreRegisterCommand { get; }
    public ICommand ClubSelectedCommand { get; }
    public ICommand DayPassSelectClubCommand { get; }
    public ICommand PhoneCommand { get; }
    public ICommand ContactClubCommand { get; }
    public ICommand FavoriteIconTappedCommand { get; }
    public ChooserMode Mode { get; }
    public string Id { get; }
    /// <summary>
    /// Explicit interface implementation, so Name is reachable only through IClubItem.
    /// </summary>
    string IClubItem.Name { get; }
    public double Latitude { get; }
    public double Longitude { get; }
    public double? Distance { get; }
    public string ClubName { get; }
    public string Address { get; }
    public string Phone { get; }
    public string DistanceText { get; private set; }

    public bool IsSelected
    {
        get => _isSelected;
        set => Set(ref _isSelected, value);
    }

    public bool IsFavorite
    {
        get => _isFavorite;
        set => Set(ref _isFavorite, value);
    }

    public bool IsFavoriteIconVisible
    {
        get => _isFavoriteIconVisible;
        set => Set(ref _isFavoriteIconVisible, value);
    }
    
    public bool IsPresaleStatus { get; }
    public ClubAddress ClubAddress { get; }
    public string ClubLabel { get; private set; }
    public bool IsAnnouncementStandardLabel { get; }
    private string AnnouncementStandard => _announcementStandard;
    private string AnnouncementStatus => _announcementStatus;
    
    private void SelectedHandler()
    {
        TrackGAButtonClickEvent(GAAnalyticsConstants.FPOM_ClubSelection_PopulatedList_ClubSelect_Clicked_TLText);
        // The analytics click is logged before the owner is told of the selection.
        _onSelected(this);
    }
    
    private void PhoneHandler(string clickText)
    {
        TrackGAButtonClickEvent(clickText);
        PhoneCallHelper.MakeClubCallFromButton(Phone, _deviceService, _onSelected, this);
    }
    
    private void FavoriteIconTappedHandler()
    {
        // Does nothing when no favorite callback was supplied.
        _onFavoriteClubSelected?.Invoke(this);
    }

    private void TrackGAButtonClickEvent(string clickText)
    {
        var eventClickText = FormatUtil.GetFormattedClubDetails(clickText, _getTrackingNameFunc(), Id);
        // Not a recursive call: the three arguments bind to another overload, which gets the
        // club-selection event name, the formatted text and the module name.
        this.TrackGAButtonClickEvent(GAAnalyticsConstants.GTM_CLUB_SELECTION_EVENT, eventClickText, Strings.PlanOfferingsModule);
    }

    private void UpdateDistanceText()
    {
        // Any mode outside this list gets an empty distance text, even when a distance is known.
        if (Mode is ChooserMode.FindAClub or ChooserMode.SelectPastClub or ChooserMode.SelectAccessClub or ChooserMode.SelectUpgradeClub
                or ChooserMode.SelectRenewalClub or ChooserMode.SelectPendingClub or ChooserMode.SelectPlanAddOnsClub
                or ChooserMode.SelectCurrentClub)
        {
            // For example, 1500 meters goes to whichever formatter the country setting selects; a
            // missing distance yields an empty string.
            DistanceText = _distanceInMeters.HasValue ? _distanceConverter.Value(_featureAvailability).Invoke(_distanceInMeters.Value).ToString() : "";
        }
        else
        {
            DistanceText = String.Empty;
        }
    }

    private void UpdateClubLabel()
    {
        // A non-blank office label selects the pipe-separated layout; otherwise the distance text
        // is followed directly by a colored status span.
        if (!string.IsNullOrWhiteSpace(_source.Office.Label))
        {
            var distance = DistanceText == string.Empty ? string.Empty : $"<span color='{_addressColor}'>{AnnouncementStatus}</span>";
            var address = string.IsNullOrEmpty(Address) ? string.Empty : $"{Address}";
            var phone = string.IsNullOrEmpty(Phone) ? string.Empty : $"<a href='GarveRa://'>{Phone}</a>";

            // Prefixes each non-empty part with " | " and drops empty ones; for example, an empty
            // distance, address "1 Main St" and no phone give " | 1 Main St".
            Func<string, string> pipe = (x) =>
                string.IsNullOrEmpty(x) ? string.Empty : " | " + x;

            ClubLabel = $"{distance}{pipe(address)}{pipe(phone)}";

            // The standard announcement goes on its own line below the combined details.
            if (!string.IsNullOrEmpty(AnnouncementStandard))
            {
                ClubLabel += Constants.NewLine + AnnouncementStandard;
            }
        }
        else
        {
            ClubLabel = $"{DistanceText}<span color='{_addressColor}'> {AnnouncementStatus}</span>";
        }
    }
}
