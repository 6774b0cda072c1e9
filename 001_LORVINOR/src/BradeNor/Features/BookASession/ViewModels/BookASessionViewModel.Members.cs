/*
 * The constructor stores its services, starts on today's date and wires the calendar, session tap
 * and reset commands. A tapped session opens its own page with a new SessionViewModel. The
 * favourites method adds the selected day's favourite classes to a group. OnSessionPropertyChanged
 * updates the Attended flag on every listed cell for a session once its booking changes.
 */
using System.Windows.Input;
using BradeNor.Features.BookASession.Views;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Networking;
using PF.Models;
using Serilog;

namespace BradeNor.Features.BookASession.ViewModels;

public partial class BookASessionViewModel
{
    /// <summary>
    /// Log entries carry this view model's type as their source context.
    /// </summary>
    readonly ILogger _loggingService = Log.ForContext<BookASessionViewModel>();

    public BookASessionViewModel(IDialogService dialogService, IUserManager userManager, IPFX pfxServices)
    {
        _dialogService = dialogService;
        _userManager = userManager;
        _pfxServices = pfxServices;
        // DateTime.Today is today's date with the time at midnight.
        _selectedDate = DateTime.Today;
        GroupedSessions = new();
        OpenCalendarCommand = new Command<DatePicker>(OpenCalendar);
        SessionTappedCommand = new Command<SessionCellViewModel>(OpenSession);
        ResetStateCommand = new Command(CancelLoading);
    }

    /// <summary>
    /// Stops what the page started loading when it goes.
    /// </summary>
    public ICommand ResetStateCommand { get; }

    /// <summary>
    /// True only with full internet access; constrained or local-only access counts as offline.
    /// </summary>
    static bool HasInternetConnection => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;

    async void OpenSession(SessionCellViewModel cell)
    {
        // A null cell is ignored.
        if (cell is null)
            return;
        var services = MauiProgram.Services;
        // The notification service is resolved from the app's services, not passed in.
        var viewModel = new SessionViewModel(_userManager, _pfxServices, _dialogService, services.GetRequiredService<INotificationService>(), cell.Session);
        await Navigation.PushAsync(new SessionPage(viewModel));
    }

    /// <summary>
    /// Fills the group with the selected day's classes the member keeps as favourites; answers whether there are any.
    /// </summary>
    bool unsafe_groupedSessionViewModelHasFavorites(GroupedSessionViewModel group, DateTime date)
    {
        // Favourites are matched by class title, so every class on that day with a favourite title
        // is added. Only the date part of the start time is compared.
        var favorites = _userManager.CurrentClub.Favorites;
        foreach (var favorite in _userManager.GetClassesAtClub().Where(c => c.Class.StartTime.Date == date.Date && favorites.Contains(c.Class.Title)))
            group.AddToList(new SessionCellViewModel(favorite.Class, group) { BffClassesResponse = favorite });
        // Counts everything the group holds, including entries added before this call.
        return group.Count > 0;
    }

    /// <summary>
    /// A class the member booked or cancelled shows as attended or not.
    /// </summary>
    void OnSessionPropertyChanged(object sender, Session session)
    {
        // A null attending list counts as not attending.
        var attending = _userManager.GetMemberImAttending()?.Any(c => c.Class.Id == session.Id) == true;
        // Every cell for this session in every group gets the same value.
        foreach (var cell in GroupedSessions.SelectMany(g => g).Where(c => c.SessionId == session.Id))
            cell.Attended = attending;
    }
}
