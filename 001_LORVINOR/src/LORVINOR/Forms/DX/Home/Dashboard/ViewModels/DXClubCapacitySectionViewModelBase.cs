/*
 * Loads the primary club's name, occupancy and crowd-meter icon for a home dashboard section, and
 * decides whether a check-in promo applies. RefreshData sets IsLoading, then starts
 * CheckForCheckIn and GetClubData without awaiting them. Only GetClubData clears IsLoading, so a
 * second refresh is ignored until the club data load ends. Club details come from a JSON club list
 * read from the Barrel cache and matched against the primary club id from the data provider.
 */
using LORVINOR.Core;
using System.Windows.Input;
using LORVINOR.Core.Interfaces;
using LORVINOR.Utilities;
using MonkeyCache.RealmDB;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class DXClubCapacitySectionViewModelBase : ViewModelBase, IHomeSection
{
    private bool _isMember;
    private bool _isLoading;
    private string _clubName;
    private int? _clubOccupancy;
    private bool _isPromoForCheckIn;
    private bool _isCrowdMetterVisible;
    private bool _isCheckInButtonVisible;
    private string _promoTitle;
    private string _promoDescription;
    private bool _isCrowdHistoryAvailable;
    private ImageSource _crowdMeterIcon;

    public string ClubName
    {
        get => _clubName;
        set => SetProperty(ref _clubName, value);
    }

    public int? ClubOccupancy
    {
        get => _clubOccupancy;
        set => SetProperty(ref _clubOccupancy, value);
    }

    public bool IsCrowdHistoryAvailable
    {
        set => SetProperty(ref _isCrowdHistoryAvailable, value);
    }
    
    /// <summary>
    /// Check-in button visibility follows the new membership value, while crowd meter visibility
    /// follows IsJoinNow, which subclasses define.
    /// </summary>
    public bool IsMember
    {
        set
        {
            SetProperty(ref _isMember, value);

            IsCrowdMetterVisible = !IsJoinNow;
            IsCheckInButtonVisible = _isMember;
        }
    }

    protected bool IsPromoForCheckIn
    {
        set => SetProperty(ref _isPromoForCheckIn, value);
    }

    public bool IsCrowdMetterVisible
    {
        get => _isCrowdMetterVisible;
        set => SetProperty(ref _isCrowdMetterVisible, value);
    }

    public bool IsCheckInButtonVisible
    {
        get => _isCheckInButtonVisible;
        set => SetProperty(ref _isCheckInButtonVisible, value);
    }

    public string PromoTitle
    {
        get => _promoTitle;
        set => SetProperty(ref _promoTitle, value);
    }

    public string PromoDescription
    {
        set => SetProperty(ref _promoDescription, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    public ImageSource CrowdMeterIcon
    {
        get => _crowdMeterIcon;
        set => SetProperty(ref _crowdMeterIcon, value);
    }
    
    public virtual bool IsJoinNow { get; }

    public ICommand OpenClubCommand { get; }
    public ICommand JoinCommand { get; }
    public ICommand KeyTagCommand { get; }

    public override string TrackingScreenName => _trackingScreenName;

    // Public Methods
    public virtual void RefreshData()
    {
        // Skips a refresh while one is running; the promo check does not hold the flag.
        if (_isLoading)
            return;
        IsLoading = true;

        // Both tasks start without being awaited, so they run independently and RefreshData
        // returns at once.
        _ = CheckForCheckIn();
        _ = GetClubData();
    }

    private async Task CheckForCheckIn()
    {
        // The promo state changes only when occupancy and its default promo are enabled remotely
        // and a member session has a primary club; otherwise IsPromoForCheckIn keeps its previous
        // value.
        if (
            RemoteConfigService.HomePageOccupancyConfig.Enabled &&
            RemoteConfigService.HomePageOccupancyConfig.DefaultPromoEnabled &&
            !AppProfile.NotMemberSession && !string.IsNullOrWhiteSpace(DataProvider.CoreDataBase?.PrimaryClub?.Id))
        {
            // A user who is already checked in gets no check-in promo.
            if (await VisitsCore.IsUserCheckedIn())
            {
                IsPromoForCheckIn = false;
            }
            else
            {
                IsPromoForCheckIn = true;
            }
        }
    }

    private async Task GetClubData()
    {
        try
        {
            CrowdMeterIcon = await IconProvider.GetIcon(Icon.capacity_occupancy_high);

            // Guests and users without a primary club see the login text instead of a club name,
            // with no occupancy.
            if (AppProfile.NotMemberSession || string.IsNullOrWhiteSpace(DataProvider.CoreDataBase?.PrimaryClub?.Id))
            {
                ClubName = Localization.Locales.ForYou_Login_Text;
                ClubOccupancy = null;

                IsLoading = false;
                return;
            }

            var rawClubData = Barrel.Current.Get<string>(Constants.REALM_CLUBS_LIST);

            var primaryClub = DataProvider.CoreDataBase?.PrimaryClub;
            var clubsList = JSONUtilities.DeserializeFromString<List<Clubs>>(rawClubData);
            // An empty cached list or a missing primary club leaves only the default icon set
            // above; the finally block still clears IsLoading.
            if (primaryClub == null || clubsList?.Count == 0)
            {
                return;
            }

            // Linear search by metadata id, where the first match wins; with no match, the fresh
            // empty club is kept.
            var localClub = new Clubs();
            foreach (var club in clubsList)
            {
                if (club.Metadata.Id == primaryClub.Id)
                {
                    localClub = club;
                    break;
                }
            }

            // With no match found, the fallback club takes the primary club's id.
            if (string.IsNullOrWhiteSpace(localClub.Metadata.Id))
            {
                localClub.Metadata = new Metadata { Id = primaryClub.Id };
            }

            // Configure view model to view
            ClubName = localClub.Name;

            ClubOccupancy = localClub.ClubOccupancy;
            // A null occupancy together with the login text clears the name. Otherwise the colour
            // code picks the icon: 1 gives low, 2 medium and 3 high, and any other code passes
            // null to the icon provider.
            if (_clubOccupancy == null && _clubName == Localization.Locales.ForYou_Login_Text)
            {
                ClubName = null;
            }
            else
            {
                var iconString = localClub.ClubOccupancyColor switch
                {
                    1 => Icon.capacity_occupancy_low,
                    2 => Icon.capacity_occupancy_med,
                    3 => Icon.capacity_occupancy_high,
                    _ => null
                };
                CrowdMeterIcon = await IconProvider.GetIcon(iconString);
            }
        }
        catch (Exception ex)
        {
        }
        finally
        {
            // Runs on success, on an early return and on error, so a later RefreshData is not
            // blocked by this load.
            IsLoading = false;
        }
    }
}
