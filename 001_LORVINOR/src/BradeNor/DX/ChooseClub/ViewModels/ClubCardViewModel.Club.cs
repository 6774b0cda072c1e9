/*
 * Builds the card shown for one club on the club chooser from a backend club record. The
 * constructor copies the record's values into the card, derives its display flags, wires the tap
 * commands to navigation or to the caller's callbacks, and then fills the distance and label texts
 * once at the end. Distances are kept in metres and turned into text by a converter chosen per
 * country: kilometres by default, miles for "US".
 */
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.ViewModels;
using BradeNor.DX.ChooseClub.Views;
using BradeNor.DX.Common.Util;
using Texts = BradeNor.Resources.Strings;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class ClubCardViewModel
{
    /// <summary>
    /// Distances in miles where the member's country counts in miles, else in kilometres.
    /// </summary>
    static readonly CountrySpecific<Func<double, string>> DistanceInCountryUnits = new(
        meters => string.Format(CultureInfo.CurrentCulture, "{0:0.0} {1}", meters / 1000, Texts.DistanceUnit_km),
        new() { ["US"] = meters => string.Format(CultureInfo.CurrentCulture, "{0:0.0} {1}", meters / 1609.344, Texts.DistanceUnit_mi) });

    /// <summary>
    /// A fixed hex colour string for the address.
    /// </summary>
    readonly string _addressColor = "#757575";

    /// <summary>
    /// A card for the club; choosing it calls onSelected, its favourite icon onFavoriteClubSelected.
    /// </summary>
    public ClubCardViewModel(BffBaseClub club, ChooserMode mode, Action<ClubCardViewModel> onSelected, Action<ClubCardViewModel> onFavoriteClubSelected = null)
    {
        _source = club;
        _mode = mode;
        Mode = mode;
        _onSelected = onSelected;
        _onFavoriteClubSelected = onFavoriteClubSelected;
        // Resolved from the app's service provider. GetRequiredService throws if the service is
        // not registered, so construction fails rather than leaving the field null.
        _deviceService = MauiProgram.Services.GetRequiredService<IDeviceService>();
        _featureAvailability = MauiProgram.Services.GetRequiredService<IFeatureAvailability>();
        _configuredLocalizationService = MauiProgram.Services.GetRequiredService<IConfiguredLocalizationService>();
        // The tracking name is always the chooser page's type name, whatever mode the card is in.
        _getTrackingNameFunc = () => nameof(ChooseAClubPage);
        _distanceConverter = DistanceInCountryUnits;
        // Kept in metres for the converter. For example, 2500 m formats as 2.5 with the km unit
        // text by default, and in the US as 2500 / 1609.344 ≈ 1.553, which shows as 1.6 with the
        // mi unit text.
        _distanceInMeters = club.DistanceInMeters;
        _announcementStandard = club.Announcement;
        // Null when the club has no status.
        _announcementStatus = club.Status?.ToString();

        Id = club.Id;
        ClubName = club.Name;
        Latitude = club.Latitude;
        Longitude = club.Longitude;
        Distance = club.DistanceInMeters;
        Phone = club.Phone;
        ClubAddress = club.Address;
        // The formatted address exists only when the club has an address; otherwise the card's
        // Address is null.
        Address = club.Address is null ? null : new DXClubAddress(club.Address).AddressString;
        // Only a PreOpen status marks the card as presale.
        IsPresaleStatus = club.Status == LORVINOR.Models.DTO.PFX.MobileService.ClubStatus.PreOpen;
        IsAnnouncementStandardLabel = !string.IsNullOrEmpty(club.Announcement);
        // The favourite icon shows only when the caller passed a favourite callback.
        IsFavoriteIconVisible = onFavoriteClubSelected is not null;

        ClubSelectedCommand = new RelayCommand(SelectedHandler);
        PhoneCommand = new RelayCommand(() => PhoneHandler(Texts.CallText));
        FavoriteIconTappedCommand = new RelayCommand(FavoriteIconTappedHandler);
        OpenClubDetailsCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new ClubDetailsPage(Id)));
        // The pre-registration page's view model receives the whole club record, not just its id.
        PreRegisterCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new LORVINOR.Forms.DX.Membership.DXClubPreRegistrationPage { BindingContext = new LORVINOR.Forms.DX.ClubInfo.ViewModels.DXClubPreRegistrationViewModel(club) }));
        // The support page always opens in ChangeClub mode, regardless of the card's own mode.
        ContactClubCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new DXClubSupportPage { BindingContext = new DXClubSupportViewModel(club, ChooserMode.ChangeClub) }));

        // The distance and label texts are computed only here, after every value above is set.
        UpdateDistanceText();
        UpdateClubLabel();
    }

    public BffBaseClub Club => _source;

    /// <summary>
    /// The club's number at the backend.
    /// </summary>
    public string ClubNumber => Id;

    /// <summary>
    /// Mirrors Mode, which the constructor set from the mode argument.
    /// </summary>
    public ChooserMode ChooserMode => Mode;
}
