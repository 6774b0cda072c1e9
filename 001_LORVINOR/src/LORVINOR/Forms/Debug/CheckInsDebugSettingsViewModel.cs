/*
 * Debug screen that fakes check-in data for the signed-in member. Its setters write the mock
 * switch and a check-in count onto the CheckInsHistory Realm record for the user's club. The
 * generate command builds a window from five days back to today and, on a background thread,
 * starts two refreshes that are not awaited. One rewrites check-in history and the other rewrites
 * activity history, each inside Realm write transactions. The cached record lives from
 * PageAppearing until OnDisappearing, and the mock flag, count text and send time set here are
 * read later by generation.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using LORVINOR.Models;
using LORVINOR.Models.DTO.GALDALIN.MobileService;

namespace LORVINOR.Forms.Debug;

public partial class CheckInsDebugSettingsViewModel : ViewModelBase
{
    private const string CheckInsHistoryCacheKeyPrefix = @"GALDALIN.Membership.CheckInsHistory";
    private const string MyJourneyActivityHistoryCacheKeyPrefix = @"GALDALIN.Activities.MyJourneyActivityHistory";
    private const int MonthCount = 5;
    /// <summary>
    /// Used both as the page size of the activity-history request and as the value passed to
    /// GetRandomDurationToNowOffset for each returned activity.
    /// </summary>
    private const int ActivitiesCount = 5;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PageAppearing()
    {
        // The lookup key is the current user's club id in lower case, the same expression the
        // count setter uses, so both reach the same record.
        _checkInsHistory = RealmDataService.Realm.Find<CheckInsHistory>(Config.Settings.User?.ClubId.ToLower());
    }

    /// <summary>
    /// Shared by the setters, which skip their Realm writes while this is null, so writes only
    /// happen between PageAppearing and OnDisappearing or after the count setter finds the record
    /// again.
    /// </summary>
    LORVINOR.Models.CheckInsHistory _checkInsHistory;

    bool _isMockCheckInsServiceEnabled;
    public bool IsMockCheckInsServiceEnabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Only a real change writes; if no record is cached the flag is still kept in the
            // field, and GenerateCheckInsHistory reads it later.
            if (_isMockCheckInsServiceEnabled != value)
            {
                _isMockCheckInsServiceEnabled = value;

                if (_checkInsHistory == null)
                    return;
                // Realm objects may only be changed inside a write transaction, so the assignment
                // is wrapped in Write.
                TileHelpers.Realm.Write(() =>
                {
                    _checkInsHistory.UseDebugService = _isMockCheckInsServiceEnabled;
                });
            }
        }
    }

    string _checkInsCount;
    public string CheckInsCountCount
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (_checkInsCount != value)
            {
                _checkInsCount = value;

                // Text that is not a whole number is stored but not written, e.g. "12" writes 12
                // while "abc" writes nothing. Generation reads "abc" as 0.
                if (!int.TryParse(_checkInsCount, out _))
                    return;

                // The record is looked up again here rather than taken from the field, so the
                // write still happens after OnDisappearing has cleared it.
                _checkInsHistory = RealmDataService.Realm.Find<CheckInsHistory>(Config.Settings.User?.ClubId.ToLower());
                if (_checkInsHistory == null)
                    return;

                TileHelpers.Realm.Write(() =>
                {
                    // int.Parse cannot fail here because TryParse just accepted the same string.
                    _checkInsHistory.DebugCheckInsCount = int.Parse(_checkInsCount);
                });
            }
        }
    }

    DateTime _sendDate;
    public DateTime SendDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (_sendDate != value)
            {
                _sendDate = value;
                NotifyPropertyChanged(nameof(SendDate));
            }
        }
    }
    TimeSpan _sendTime;
    public TimeSpan SendTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Only the time of day matters: GenerateCheckInsHistory adds it to today's date.
            _sendTime = value;
            NotifyPropertyChanged(nameof(SendTime));
        }
    }
    string _clubName;
    public string ClubName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => _clubName = value;
    }

    public Command GenerateCheckInsCommand => new Command(GenerateCheckIns);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDisappearing()
    {
        // Until PageAppearing runs again, the mock-flag setter skips its Realm write.
        _checkInsHistory = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void GenerateCheckIns()
    {
        GenerateCheckInsHistory();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GenerateCheckInsHistory()
    {
        // Example: with send time 09:30 on the 20th, date is the 20th at 09:30, endDate is the
        // 20th at 00:00 and startDate is the 15th at 09:30.
        var date = DateTime.Now.Date.Add(_sendTime);
        // A failed parse leaves count at 0, which selects the evenly spaced branch below.
        int.TryParse(_checkInsCount, out var count);
        
        var endDate = DateTime.Now.Date;
        var startDate = endDate + date.TimeOfDay - TimeSpan.FromDays(5);
        
        // Both calls are async void, so neither is awaited. The second starts once the first
        // reaches its first await, and each handles its own exceptions.
        Task.Run(async () =>
        {
            GenerateCheckInsHistory(startDate, endDate, date, count);
            GenerateCheckInsForActivities(startDate, endDate, date);
        });
    }

    /// <summary>
    /// Fetches up to ActivitiesCount activities in the window. In one write transaction it marks
    /// each as debug and gives it a check-in time of UTC now minus a random offset. Errors go to
    /// debug output, and the status banner is hidden in every case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async void GenerateCheckInsForActivities(DateTime from, DateTime to, DateTime dateTime)
    {
        try
        {
            var clubId = Config.Settings.User.ClubId;
            var membershipId = Config.Settings.User.MembershipId;
            var countryCode = Config.Settings.User.CountryCode;
            var contentLocale = CountryLanguageHelper.GetLanguageAndCountryCode(countryCode);

            ViewService.ShowConnectivityStatus("Regenerating check-ins for activities History");
            var activityHistory = await BluePrismService.GetActivityHistoryAsc(new GetActivityHistoryAscRequest
                {
                    Culture = new CultureInfo(contentLocale),
                    ClubId = new()
                    {
                        Id = clubId
                    },
                    CountryCode = countryCode,
                    MembershipDetails = new()
                    {
                        MembershipId = membershipId
                    },
                    MembershipInfo = new()
                    {
                        FromDate = from,
                        ToDate = to,
                        Page = 1,
                        PageSize = ActivitiesCount
                    }
                },
                GetMemberRequestOptions.FromCacheAndServer);

            TileHelpers.Realm.Write(() =>
            {
                foreach (var activity in activityHistory)
                {
                    activity.UseDebugService = true;
                    activity.CheckInDate = DateTime.UtcNow.Subtract(GetRandomDurationToNowOffset(fromDataFetchedTimeLocal: false, ActivitiesCount)).ToHotCookie();
                }
            });
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
        }
        finally
        {
            ViewService.HideConnectivityStatus();
        }
    }

    /// <summary>
    /// Reloads the whole check-in history for the window, with the cache invalidated and an
    /// int.MaxValue page size so one page holds everything. It then sets the debug flag on the
    /// result and, when mocking is on, adds five synthetic BffBaseHistory rows.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private async void GenerateCheckInsHistory(DateTime from, DateTime to, DateTime date, int? count = default)
    {
        try
        {
            var clubId = Config.Settings.User.ClubId;
            var membershipId = Config.Settings.User.MembershipId;

            ViewService.ShowConnectivityStatus("Regenerating check-ins");
            var response = await BluePrismService.GetCheckInHistory(new ()
                {
                    CachingStrategy = CachingStrategy.AlwaysInvalidateCache,
                    ClubId = new()
                    {
                        Id = clubId
                    },
                    MembershipDetails = new()
                    {
                        MembershipId = membershipId
                    },
                    MembershipInfo = new()
                    {
                        FromDate = from,
                        ToDate = to,
                        Page = 1,
                        PageSize = int.MaxValue
                    }
                },
                GetMemberRequestOptions.FromCacheAndServer);

            TileHelpers.Realm.Write(() =>
            {
                // The flag is written even when mocking is off, so regenerating with the switch
                // off clears UseDebugService on the fetched history.
                response.Result.UseDebugService = _isMockCheckInsServiceEnabled;

                if (!_isMockCheckInsServiceEnabled)
                    return;

                // Five rows are always added; count only chooses how their times are picked.
                for (var i = 0; i < 5; i++)
                {
                    // Example: date 09:30 and now 14:30 give 300 / 5 = 60, so rows fall at 09:30,
                    // 10:30, 11:30, 12:30 and 13:30. If the send time is later than now, the step
                    // is negative and the rows run backwards from it.
                    var minutesBase = DateTime.Now.Subtract(date).TotalMinutes / 5;
                    var checkInDate = count is null || count == 0
                        ? date.AddMinutes(minutesBase * i).ToHotCookie()
                        : DateTime.UtcNow.Subtract(GetRandomDurationToNowOffset(fromDataFetchedTimeLocal: false, count.Value)).ToHotCookie();

                    TileHelpers.Realm.Add(new BffBaseHistory
                    {
                        CheckInDate = checkInDate,
                        MembershipId = membershipId,
                        ClubId = clubId,
                    });
                }
            });
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex);
        }
        finally
        {
            ViewService.HideConnectivityStatus();
            // The upload starts after every attempt, successful or not, once the banner is hidden,
            // and it is not awaited.
            UploadAppData();
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    async void UploadAppData()
    {
        await TileHelpers.UploadAppDataAsync();
    }
}
