/*
 * Shows one class and lets the member book it, cancel it or set a reminder. The constructor wires
 * the commands first and assigns Session last. OnSessionChanged recomputes the shown values and
 * the booked state from the current session. ChangeSession calls the backend and refreshes the
 * member's attending list before replacing Session on the main thread. It then announces the
 * changed session through the events manager. SetReminder waits for a reminder time from a picker
 * page and schedules a notification.
 */
using System.Windows.Input;
using BradeNor.Features.BookASession.Views;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using PF.Models;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class SessionViewModel
    {
        bool _hasSpot;
        bool _attending;

        public SessionViewModel(IUserManager userManager, IPFX pfxService, IDialogService dialogService, INotificationService notificationService, Session session)
        {
            _userManager = userManager;
            _pfxService = pfxService;
            _dialogService = dialogService;
            _notificationService = notificationService;
            // Cancels when the member is attending and books otherwise. The command cannot run
            // while _isLoading is true.
            BookASessionCommand = new Command(() => ChangeSessionBooked(!_attending), () => !_isLoading);
            SetReminderCommand = new Command(SetReminder);
            BackCommand = new Command(async () => await Navigation.PopAsync());
            // Assigned after the services and commands exist.
            Session = session;
        }

        public string Title => Session.Title;

        /// <summary>
        /// Null when there is no spots phrase.
        /// </summary>
        public string SpotsLeftText => _spotsLeftPhrase?.ToString();

        /// <summary>
        /// The member is booked into the class.
        /// </summary>
        public bool Attending
        {
            get => _attending;
            private set => SetValue(ref _attending, value);
        }

        public string BookButtonText => _attending ? Strings.CancelBooking : Strings.BookSession;

        /// <summary>
        /// Falls back to the default reminder text when no time is chosen.
        /// </summary>
        public string ReminderText => _selectedNotificationTime?.Name ?? Strings.SessionReminderText;

        /// <summary>
        /// Shows the session as it now stands, and whether the member is booked into it.
        /// </summary>
        void OnSessionChanged()
        {
            // Times are shown in the device's local time zone.
            TimeZone = TimeZoneInfo.Local;
            StartDate = Session.StartTime;
            EndDate = Session.EndTime;
            Description = Session.Description;
            AbcId = Session.AbcId;
            SpotsLeft = Session.SpotsLeft;
            // HasSpot and SpaceLeft are true only when SpotsLeft is above zero.
            HasSpot = Session.SpotsLeft > 0;
            SpaceLeft = Session.SpotsLeft > 0;
            StartBookingTime = Session.StartRegisterTime;
            // Booking closes at the session's start timestamp.
            EndBookingTime = Session.StartTimestamp;
            // A null attending list counts as not booked.
            Attending = _userManager.GetMemberImAttending()?.Any(c => c.Class.Id == Session.Id) == true;
            // Reminders are allowed only while booked.
            AllowReminder = _attending;
            // Re-announces the computed properties so bindings re-read them.
            foreach (var name in new[] { nameof(Title), nameof(SpotsLeftText), nameof(MessageText), nameof(BookEnabled), nameof(BookDateEnabled), nameof(StartBookingDateText), nameof(BookButtonText) })
                OnPropertyChanged(name);
        }

        /// <summary>
        /// Books the member into the class or cancels the booking at the backend; answers what the member is told.
        /// A cancelled booking takes its reminder with it.
        /// </summary>
        async Task<string> ChangeSession(bool enroll, CancellationToken token)
        {
            // The finally block turns the flag off again on every path, including early returns
            // and exceptions.
            IsLoading = true;
            try
            {
                var response = await _pfxService.ChangeClassBooking(Session.Id, enroll);
                if (!response.HasValue)
                    return response.ExtendedData ?? Strings.EnrollSessionErrorText;
                // The attending list is refreshed before Session is replaced, so the booked state
                // recomputed from the user manager includes this change.
                var attending = await _pfxService.FetchClassesImAttending(_userManager.CurrentClubId);
                _userManager.User.MemberImAttending = attending.Result;
                if (!enroll)
                    SessionReminderScheduler.CancelSessionNotification(response.Response);
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    // Set on the main thread because it drives bound properties.
                    Session = response.Response;
                    if (!enroll)
                    {
                        SelectedNotificationTime = null;
                        OnPropertyChanged(nameof(ReminderText));
                    }
                });
                // Announced after the page is updated.
                _userManager.EventsManager.OnSessionPropertyChanged(this, response.Response);
                // A successful cancellation returns null.
                return enroll ? string.Format(Strings.YourBookedSessionTemplateText, Session.Title) : null;
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// The member picks how long before the class they are reminded; the reminder is scheduled for that time.
        /// </summary>
        async void SetReminder()
        {
            // Truncated to whole minutes, so 90.7 minutes gives 90; a session already started
            // gives a negative number.
            var minutesToStart = (int)(Session.StartTime - DateTime.Now).TotalMinutes;
            // The picker starts with the current choice, or with nothing selected.
            var selected = _selectedNotificationTime is null ? new List<NotificationTimeEnum>() : new List<NotificationTimeEnum> { _selectedNotificationTime.Time };
            var page = new NotificationTimePage(new NotificationTimeListViewModelParameter(selected, minutesToStart));
            await Navigation.PushAsync(page);
            // The cast throws if the page's binding context is not a
            // NotificationTimeListViewModel.
            var times = (NotificationTimeListViewModel)page.BindingContext;
            // Waits until the picker completes; a null result is treated as 0 minutes below.
            var minutes = await times.Completion;
            await Navigation.PopAsync();
            // Takes the item with the returned minutes. If none matches, the selection is null and
            // ReminderText falls back to its default.
            SelectedNotificationTime = times.Items.FirstOrDefault(t => t.TimeInMinutes == (minutes ?? 0));
            OnPropertyChanged(nameof(ReminderText));
            // A reminder is scheduled even when the result is 0 minutes.
            SessionReminderScheduler.ScheduleSessionNotification(Session, minutes ?? 0);
        }
    }
}
