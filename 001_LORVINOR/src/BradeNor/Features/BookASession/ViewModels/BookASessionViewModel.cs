/*
 * Drives the book-a-session screen by loading the club's classes and the member's booked classes,
 * filtering them to the selected date and grouping them by day into GroupedSessions. PageAppearing
 * runs the first load on background tasks. It fetches through _pfxServices and falls back to the
 * user manager's cached lists when a fetch throws. Every list change is then queued on the UI
 * dispatcher. Later appearances reload only when MissingSessionsController reports a fetch-all.
 * InsertSessionsToList does the filtering and grouping, and SetListStatus turns the resulting
 * group count into ListState; because SetListStatus reads GroupedSessions.Count, GroupedSessions
 * must be assigned before the page appears.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using System.Reflection;
using LORVINOR.Models.DTO.PFX;
using LORVINOR.Models.DTO.PFX.MobileService;
using Microsoft.Maui.Animations;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.ThirdPartyApis.PushIO;
using static System.Net.Mime.MediaTypeNames;
using LORVINOR;
using BradeNor.Features.BookASession.Views;
using LORVINOR.Utilities;
using Text = BradeNor.Resources.Strings;
using LORVINOR.Models;
using PF.Analytics;

namespace BradeNor.Features.BookASession.ViewModels;

public partial class BookASessionViewModel : LORVINOR.Forms.ViewModelBase
{
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Holds the current club, site and user, and the cached class lists that are used whenever a
    /// network fetch fails or is skipped.
    /// </summary>
    private readonly IUserManager _userManager;
    private readonly IPFX _pfxServices;


    /// <summary>
    /// Set true only at the end of the first-load background task, so PageAppearing repeats the
    /// full first load until then. When the club has no cached sessions it is never set, and every
    /// appearance takes the first-load path.
    /// </summary>
    private bool _initialFetchesCompleted = false;
    private ListViewState _listState;
    private bool _errorMessage;

    private bool _showEmpty;
    /// <summary>
    /// Setting this also moves ListState to Empty or Content, so callers need not set both.
    /// </summary>
    public bool ShowEmpty
    {
        get => _showEmpty;
        set
        {
            SetProperty(ref _showEmpty, value);
            ListState = _showEmpty ? ListViewState.Empty : ListViewState.Content;
        }
    }

    /// <summary>
    /// Lets RefreshToken run its push setup at most once for this view model.
    /// </summary>
    private bool _hasInitiatedFirstFetch;
    private bool _showError;

    /// <summary>
    /// Set true only on the first-load path of PageAppearing, and read by RefreshToken.
    /// </summary>
    private bool _isViewVisible;

    /// <summary>
    /// PageAppearing and CancelLoading cancel it only when it exists.
    /// </summary>
    private CancellationTokenSource _loadItemCancellationToken;
    /// <summary>
    /// Guards OpenCalendar against a second open; DatePickerComplete clears it through
    /// IsCalendarVisible.
    /// </summary>
    private bool _isCalendarVisible;

    public bool ShowError
    {
        get => _showError;
        set => SetProperty(ref _showError, value);
    }

    public ListViewState ListState
    {
        set => SetProperty(ref _listState, value);
    }


    List<SessionCellViewModel> _sessions;
    public List<SessionCellViewModel> Sessions
    {
        get => _sessions;
        private set => SetProperty(ref _sessions, value);
    }

    DateTime _selectedDate;
    /// <summary>
    /// The filtering in InsertSessionsToList, the favourites checks and the no-classes texts all
    /// compare only the date part of this value.
    /// </summary>
    public DateTime SelectedDate
    {
        get => _selectedDate;
        set => SetProperty(ref _selectedDate, value);
    }

    DateTime _minSelectableDate;
    public DateTime MinDate
    {
        set => SetProperty(ref _minSelectableDate, value);
    }

    DateTime _maxSelectableDate;
    public DateTime MaxDate
    {
        set => SetProperty(ref _maxSelectableDate, value);
    }

    /// <summary>
    /// Groups are told apart by DateGroup. The favourites group uses DateTime.MinValue and is
    /// inserted at index 0, and the day-group lookup in InsertSessionsToList skips it.
    /// </summary>
    SmartObservableCollection<GroupedSessionViewModel> _groupedSessions;
    public SmartObservableCollection<GroupedSessionViewModel> GroupedSessions
    {
        get => _groupedSessions;
        set => SetProperty(ref _groupedSessions, value);
    }

    public bool ErrorMessage
    {
        set => SetProperty(ref _errorMessage, value);
    }

    public bool IsCalendarVisible
    {
        set => SetProperty(ref _isCalendarVisible, value);
    }

    /// <summary>
    /// Any time on today's date picks the today wording; every other date picks the selected-date
    /// wording.
    /// </summary>
    public string NoClassesTitle =>
        _selectedDate.Date == DateTime.Today.Date ?
            Text.NoClassesAvailableTodayTitle :
            Text.NoClassesAvailableAtSelectedDateTitle;

    public string NoClassesMessage =>
        _selectedDate.Date == DateTime.Today.Date ?
            Text.NoClassesAvailableMessage :
            Text.NoClassesAvailableMessageNotToday;

    public ICommand OpenCalendarCommand { get; }
    public ICommand SessionTappedCommand { get; }

    /// <summary>
    /// Two paths: before the first fetches complete it loads everything, and afterwards it only
    /// reloads after a fetch-all and re-subscribes to session changes.
    /// </summary>
    public override void PageAppearing()
    {
        if (_loadItemCancellationToken is not null)
        {
            _loadItemCancellationToken.Cancel();
        }

        SetListStatus();

        // Removing the handler before adding it means repeated appearances leave exactly one
        // subscription.
        _userManager.UserDetailsChanged -= UserManager_UserDetailsChanged;
        _userManager.UserDetailsChanged += UserManager_UserDetailsChanged;

        if (!_initialFetchesCompleted)
        {
            _isViewVisible = true;

            // Not awaited. The CMS texts are fetched only when AreCmsNavBarSessionCalendarTextsSet
            // reports that they are missing.
            Task.Run(async () =>
            {
                if (!await _pfxServices.AreCmsNavBarSessionCalendarTextsSet())
                {
                    await _pfxServices.FetchNavBarSessionCalendarTextsFromCms(_userManager.CurrentClubId);
                }
            });

            if (LoginService.IsShowWelcomeScreen)
            {
                // The welcome flag and module are cleared only when the pending module equals the
                // BookASession module type name.
                if (LoginService.Module == nameof(IntroViewModel.ModuleType.BookASession))
                {
                    LoginService.IsShowWelcomeScreen = false;
                    LoginService.Module = null;
                }
            }

            // Cached club sessions decide the path: a non-empty list starts the network load,
            // while null or empty goes to LoadListByDate, which uses cached data only.
            var allSessionsAtCurrentClub = _userManager.GetCurrentClub().SessionsAtClub;
            if ((allSessionsAtCurrentClub?.Count ?? 0) > 0)
            {
                ShowError = false;
                ErrorMessage = false;
                ShowEmpty = false;

                Task.Run(async () =>
                {
                    ICollection<BffClassesResponse> allClassesAtCurrentClub = null;
                    try
                    {
                        // On failure the log entry names the site and club and carries the inner
                        // exception message when there is one, and the cached SessionsAtClub list
                        // is used instead.
                        var classesAtClubDto = await _pfxServices.FetchClassesAtClub(_userManager.CurrentClubId);
                        allClassesAtCurrentClub = classesAtClubDto.Result;
                    }
                    catch (Exception ex)
                    {
                        _userManager.LogEvent(nameof(BookASessionViewModel), nameof(FetchSessionsAtClubRequest)
                            + $"{_userManager.CurrentSite.Name} - {_userManager.CurrentClub.Name}", ex.InnerException?.Message ?? ex.Message);
                        allClassesAtCurrentClub = _userManager.GetCurrentClub().SessionsAtClub;
                    }

                    ICollection<BffClassesResponse> classesImAttending = null;
                    try
                    {
                        var classesImAttendingDto = await _pfxServices.FetchClassesImAttending(_userManager.CurrentClubId);
                        classesImAttending = classesImAttendingDto.Result;

                        // Stored on the user object so that other readers see the fresh booked
                        // list.
                        _userManager.User.MemberImAttending = classesImAttending;
                    }
                    catch (Exception ex)
                    {
                        _userManager.LogEvent(nameof(BookASessionViewModel), nameof(FetchSessionsAtClubRequest)
                            + $"{_userManager.CurrentSite.Name} - {_userManager.CurrentClub.Name}", ex.InnerException?.Message ?? ex.Message);
                        classesImAttending = _userManager.GetMemberImAttending();
                    }

                    // Insert Favorite Header
                    if (_userManager.CountFavorites() > 0)
                    {
                        _ = App.Current.Dispatcher.Dispatch(() =>
                        {
                            var FavGroup = new GroupedSessionViewModel(Text.FavoritesTitle)
                            {
                                DateGroup = DateTime.MinValue
                            };
                            // The favourites group is inserted only when
                            // unsafe_groupedSessionViewModelHasFavorites returns true for the new
                            // group and the selected date.
                            if (unsafe_groupedSessionViewModelHasFavorites(FavGroup, _selectedDate))
                            {
                                GroupedSessions.Insert(0, FavGroup);
                            }
                        });
                    }

                    // Passing DateTime.Today means the first load always opens on today, within
                    // the club's minimum and maximum dates.
                    SetDates(_userManager.CurrentClub.MinimumDate, _userManager.CurrentClub.MaximumDate, DateTime.Today);
                    // Starts its own background refetch of booked classes and rebuilds the
                    // favourites group; it returns at once when class booking is unavailable at
                    // the site.
                    ReloadSessionsBooked();
                    _ = App.Current.Dispatcher.Dispatch(() =>
                    {
                        // resetStartDate: true makes InsertSessionsToList keep classes from
                        // midnight of the selected date rather than from the current time.
                        InsertSessionsToList(allClassesAtCurrentClub?.ToList(), classesImAttending?.ToList(), resetStartDate: true);
                        SetListStatus();
                    });
                    // This can be set before the queued insert has run on the UI thread.
                    _initialFetchesCompleted = true;
                });
            } else {
                LoadListByDate();
            }

            // The lists are filled asynchronously, so the group-count check in RefreshToken can
            // still see zero at this point.
            RefreshToken();
        }
        else
        {
            if (MissingSessionsController.WasFetchAllCalled)
            {
                MissingSessionsController.WasFetchAllCalled = false;
                // The fetch-all flag is consumed, and the date moves to the value with the largest
                // key in MaximumDates. With an empty dictionary, FirstOrDefault yields a default
                // pair and the date becomes DateTime.MinValue.
                SelectedDate = _userManager.CurrentClub.MaximumDates.OrderByDescending(x => x.Key).FirstOrDefault().Value;
                LoadListByDate();
            }

            // The same remove-then-add pattern, but this event is subscribed only on appearances
            // after the first load has completed.
            _userManager.EventsManager.SessionPropertyChangedEvent -= OnSessionPropertyChanged;
            _userManager.EventsManager.SessionPropertyChangedEvent += OnSessionPropertyChanged;
        }

        _dialogService.InvokeProgressiveWeb();
    }

    private void UserManager_UserDetailsChanged(object sender, UserManager.UserDetailsChangedEventArgs e)
    {
        // we check so the next block wont be called when the even jumps in the middle the DemoMode is set
        if (e.Key == UserManager.DemoModeInitializedKey)
        {
            foreach (SessionCellViewModel session in Sessions)
            {
                session.Site = _userManager.CurrentSite;
                bool time2PerkEligible = (_userManager.CurrentSite?.IsRTWPartnerSite ?? false) && session.Time2PerkEligible;
                session.ShowTime2Perk = time2PerkEligible;
            }
        }
    }

    /// <summary>
    /// Hides the calendar first. It returns early when the collection view has no
    /// GroupHeaderTemplate, which leaves ListState as OpenCalendar set it. Otherwise it reloads
    /// from cached data for the new date and reports the screen, formatted with
    /// Constants.Strings.DateFormat.
    /// </summary>
    public void DatePickerComplete(CollectionView collectionView)
    {
        IsCalendarVisible = false;

        if (collectionView.GroupHeaderTemplate == null)
        {
            return;
        }

        SetListStatus();
        LoadListByDate();
        AnalyticsManager.Instance().UpdateCurrentScreen($"GX Sessions List {_selectedDate.ToString(Constants.Strings.DateFormat)} selected");
    }

    /// <summary>
    /// A second call is ignored while the calendar is open. The backing field is set directly, so
    /// no change notification is raised. Focusing the picker on the dispatcher opens it, and
    /// nothing is focused when DeviceDispatcher.Current is null.
    /// </summary>
    private void OpenCalendar(DatePicker picker)
    {
        if (_isCalendarVisible)
        {
            return;
        }

        ListState = ListViewState.Loading;

        _isCalendarVisible = true; // Set to false after SetDate.
        _ = DeviceDispatcher.Current?.DispatchAsync(() => picker.Focus());
    }

    /// <summary>
    /// In the background it needs at least one entry in PFGlobal.CurrentSites and a connection. It
    /// refetches booked classes and adds them to the day groups built from cached club sessions. It
    /// then removes every group titled with the favourites title before re-adding one.
    /// </summary>
    public void ReloadSessionsBooked()
    {
        if (!_userManager.CurrentSite.ClassBookingAvailable)
        {
            return;
        }

        ShowError = false;
        ErrorMessage = false;

        Task.Run(async () =>
        {
            try
            {
                if (PFGlobal.CurrentSites != null &&
                    PFGlobal.CurrentSites.Count > 0 &&
                    HasInternetConnection)
                {
                    ICollection<BffClassesResponse> classesImAttending = null;
                    try
                    {
                        var classesImAttendingDto = await _pfxServices.FetchClassesImAttending(_userManager.CurrentClubId);
                        classesImAttending = classesImAttendingDto.Result;
                        _userManager.User.MemberImAttending = classesImAttending;
                        var allSessionsAtCurrentClub = _userManager.GetCurrentClub().SessionsAtClub;

                        _ = App.Current.Dispatcher.Dispatch(() =>
                        {
                            InsertSessionsToList(allSessionsAtCurrentClub?.ToList(), classesImAttending?.ToList());
                            SetListStatus();
                        });
                    }
                    catch (Exception ex)
                    {
                        _userManager.LogEvent(nameof(BookASessionViewModel), nameof(FetchSessionsAtClubRequest)
                            + $"{_userManager.CurrentSite.Name} - {_userManager.CurrentClub.Name}", ex.InnerException?.Message ?? ex.Message);
                    }

                    _ = App.Current.Dispatcher.Dispatch(() => GroupedSessions.RemoveAll(x => x.Header == Text.FavoritesTitle));

                    if (_userManager.CountFavorites() > 0)
                    {
                        _ = App.Current.Dispatcher.Dispatch(
                            () =>
                            {
                                var FavGroup = new GroupedSessionViewModel(Text.FavoritesTitle)
                                {
                                    DateGroup = DateTime.MinValue
                                };
                                if (unsafe_groupedSessionViewModelHasFavorites(FavGroup, _selectedDate))
                                {
                                    GroupedSessions.Insert(0, FavGroup);
                                }
                            });
                    }
                }
                else
                {
                    // Without sites or a connection, the status is recomputed from the current
                    // list and a toast is shown at offset -150.
                    SetListStatus();
                    _dialogService.ShowToast(Text.NoInternetConnectionMessage, -150);
                }
            }
            catch (Exception ex)
            {
                // Any other failure puts the list into its error state and is written to both
                // loggers.
                SetErrorState();
                _userManager.LogEvent(nameof(BookASessionViewModel), nameof(ReloadSessionsBooked), ex.StackTrace);
                _loggingService.Exception(ex, $"BradeNor.Features.BookASession.ViewModels.BookASessionViewModel.ReloadSessionsBooked()");
            }
        });
    }

    /// <summary>
    /// The list is empty only when there are no groups, so a lone favourites group counts as
    /// content.
    /// </summary>
    void SetListStatus()
    {
        ShowEmpty = GroupedSessions.Count == 0;
        ListState = ShowEmpty ? ListViewState.Empty : ListViewState.Content;
    }

    /// <summary>
    /// Rebuilds from cached data only. Booked classes default to an empty list, and nothing is
    /// rebuilt when GetClassesAtClub returns null, so the status then reflects what GroupedSessions
    /// already holds.
    /// </summary>
    void LoadListByDate()
    {

        ShowError = false;
        ErrorMessage = false;

        ICollection<BffClassesResponse> classesAtClub = _userManager.GetClassesAtClub();
        ICollection<BffClassesResponse> classesImAttending = _userManager
            .GetMemberImAttending() ?? new List<BffClassesResponse>();

        if (classesAtClub != null && classesImAttending != null)
        {
            // Convert to list for mutability
            var allClassesAtClub = classesAtClub.ToList();

            // Insert Fetched Classes on same List
            _ = App.Current.Dispatcher.Dispatch(() =>
            {
                // Clearing and refilling happen in one queued action, so the clear also drops any
                // favourites group before the days are rebuilt.
                GroupedSessions.Clear();
                InsertSessionsToList(allClassesAtClub, classesImAttending.ToList());
            });

            // Here the favourites header is added only when today is selected; the other two
            // rebuilds do not check the date. Its insert is queued after the rebuild, so it lands
            // at index 0, ahead of the day groups.
            if (DateTime.Today == _selectedDate.Date && _userManager.CountFavorites() > 0)
            {
                GroupedSessionViewModel headeritem = new GroupedSessionViewModel(Text.FavoritesTitle);

                headeritem.DateGroup = DateTime.MinValue;

                if (unsafe_groupedSessionViewModelHasFavorites(headeritem, _selectedDate))
                {
                    _ = App.Current.Dispatcher.Dispatch(() => GroupedSessions.Insert(0, headeritem));
                }
            }
        }

        // Queued after the dispatched inserts, so the status reflects the list after this load.
        _ = App.Current.Dispatcher.Dispatch(() => SetListStatus());
    }

    /// <summary>
    /// Does nothing but set ShowEmpty when self-booking is off for the club code. Otherwise a class
    /// is kept only if it starts at or after both bounds and ends on the selected date. Example for
    /// today without a reset: at 14:30 with a SelfBookingMinTime of 15, earliestDate is 14:15 and
    /// newTimeDate is 14:30, so a 14:20 class is dropped. With a reset or another date, both bounds
    /// are midnight and the whole day is kept.
    /// </summary>
    void InsertSessionsToList(List<BffClassesResponse> allClassesAtClub, List<BffClassesResponse> classesImAttending, bool resetStartDate = false)
    {
        if (LoginService.IsSelfBookingEnabled(LoginService.GetClubCode(_userManager.CurrentClub)))
        {
            bool isSameDay = _selectedDate.Date == DateTime.Today;
            bool resetDates = resetStartDate || !isSameDay;

            DateTime newTimeDate = resetDates
                    ? new DateTime(SelectedDate.Year, SelectedDate.Month, SelectedDate.Day, 0, 0, 0)
                    : DateTime.Now;

            DateTime earliestDate = resetDates
                    ? new DateTime(SelectedDate.Year, SelectedDate.Month, SelectedDate.Day, 0, 0, 0)
                    : new DateTime(
                        DateTime.Today.Year,
                        DateTime.Today.Month,
                        DateTime.Today.Day,
                        DateTime.Now.AddMinutes(-Global.SelfBookingMinTime).Hour,
                        DateTime.Now.AddMinutes(-Global.SelfBookingMinTime).Minute,
                        DateTime.Now.AddMinutes(-Global.SelfBookingMinTime).Second
                        );

            List<BffClassesResponse> classesAtSelectedDate = allClassesAtClub
                .Where(x => x.Class.StartTime >= newTimeDate &&
                    x.Class.EndTime.Date == _selectedDate.Date
                    && x.Class.StartTime >= earliestDate).ToList();

            // Booked classes are filtered only by the start bounds; they count as attended below
            // only when their Id matches a kept class.
            List<BffClassesResponse> classesAttendingSelectedDate = classesImAttending
                .Where(x => x.Class.StartTime >= newTimeDate && x.Class.StartTime >= earliestDate).ToList();

            // The snapshot is logged as JSON; isSessionListEmpty reflects the list before this
            // call's inserts.
            var claseData = new
            {
                classesAtSelectedDate = classesAtSelectedDate,
                classesAtSelectedDateCount = classesAtSelectedDate?.Count ?? 0,
                classesAttendingSelectedDate = classesAttendingSelectedDate,
                classesAttendingSelectedDateCount = classesAttendingSelectedDate?.Count ?? 0,
                availableSelfBookingSessions = _userManager.CurrentClub.AvailableSelfBookingSessions,
                isSessionListEmpty = GroupedSessions.Count == 0,
                classesAttendingSelectedDateCountIsZero = classesAttendingSelectedDate?.Count == 0
            };

            _loggingService.Information($"BradeNor.Features.BookASession.ViewModels.BookASessionViewModel.InsertSessionsToList() {Newtonsoft.Json.JsonConvert.SerializeObject(claseData)}");

            foreach (BffClassesResponse scheduledClass in classesAtSelectedDate)
            {
                // Reuses a day group whose first cell starts on the class's date, skipping the
                // favourites group and empty groups; otherwise a new group keyed by that date is
                // made.
                GroupedSessionViewModel currentGroupOnList = GroupedSessions.TryGetFirst(
                    x =>
                    {
                        var list = (List<SessionCellViewModel>)x.List;
                        return x.DateGroup != DateTime.MinValue && list.Count > 0 && list[0].StartTime.Date == scheduledClass.Class.StartTime.Date;
                    },
                    out GroupedSessionViewModel group)
                    ? group
                    : new GroupedSessionViewModel {  DateGroup = scheduledClass.Class.StartTime.Date };

                bool sessionIsAttended = classesAttendingSelectedDate.TryGetFirst(x => x.Class.Id == scheduledClass.Class.Id, out _);

                var sessionModel = new SessionCellViewModel(scheduledClass.Class, currentGroupOnList)
                {
                    Attended = sessionIsAttended,
                    BffClassesResponse = scheduledClass
                };

                // Skips a SessionId that is already in the group, so running again without
                // clearing, as ReloadSessionsBooked does, does not duplicate cells.
                if (!currentGroupOnList.List.Any(x => x.SessionId == sessionModel.SessionId))
                {
                    currentGroupOnList.AddToList(sessionModel);
                }

                // The predicate matches only this same group, so a group found by the lookup is
                // not appended a second time.
                GroupedSessions.AddIfNew(currentGroupOnList, group => group == currentGroupOnList);
            }
        }
        else
        {
            ShowEmpty = true;
        }
    }

    void SetDates(DateTime minimumDate, DateTime maximumDate, DateTime? newSelectedDate)
    {
        MinDate = minimumDate;
        MaxDate = maximumDate;
        // A null newSelectedDate selects maximumDate.
        SelectedDate = newSelectedDate ?? maximumDate;
    }

    public void CancelLoading()
    {
        _loadItemCancellationToken?.Cancel();
    }

    public void RefreshToken()
    {
        // Runs once, only after the first-load path marked the view visible and at least one group
        // exists. It configures the push customer when no in-memory id exists, and otherwise
        // reports the id as resolved.
        if (!_hasInitiatedFirstFetch && _isViewVisible && GroupedSessions.Count > 0)
        {
            if (PushIOManager.InMemoryCustomerId is null)
            {
                PushIOManager.ConfigureCustomer();
            }
            else
            {
                PushIOManager.CustomerIdResolved();
            }

            _hasInitiatedFirstFetch = true;
        }
    }


    /// <summary>
    /// Sets the error flag and the Error list state; ShowError is left unchanged.
    /// </summary>
    void SetErrorState()
    {
        ErrorMessage = true;
        ListState = ListViewState.Error;
    }
}
