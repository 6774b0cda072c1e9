/*
 * View model for a single session's booking page. Several write-only properties store a derived
 * value instead of their input. StartDate and EndDate fill the strings that DateString and
 * TimeString return, and SpotsLeft stores a pluralized phrase. MessageText, BookEnabled and
 * BookDateEnabled are computed from Session.BookingState on every read, so Session must be set
 * before they are bound. Booking changes run on a background task that shares the view model's
 * CancellationToken.
 */
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Utilities;
using PF.Models;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class SessionViewModel : ViewModelBase
    {
        #region Fields

        private readonly IUserManager _userManager;
        private readonly IPFX _pfxService;
        private readonly IDialogService _dialogService;
        private readonly INotificationService _notificationService;

        private string _dateString;
        private string _timeString;
        private TimeZoneInfo _timeZone;
        private string _description;
        private bool _spaceLeft;
        private bool _isLoading;

        private bool _allowReminder;

        DateTimeOffset _startBookingTime;
        public DateTimeOffset StartBookingTime
        {
            set => SetValue(ref _startBookingTime, value);
        }

        private DateTimeOffset _endBookingTime;
        public DateTimeOffset EndBookingTime
        {
            set => SetValue(ref _endBookingTime, value);
        }

        /// <summary>
        /// Holds the pluralized phrase for the current spot count, not the count itself.
        /// </summary>
        PluralizationHelper _spotsLeftPhrase;
        private NotificationTimeViewModel _selectedNotificationTime;
        private string _abcId;

        #endregion Fields

        #region Constructors

        #endregion Constructors

        #region Observable Properties

        public TimeZoneInfo TimeZone
        {
            set => SetValue(ref _timeZone, value);
        }

        public int SpotsLeft
        {
            // Looks up the cached phrase template on each set and pluralizes it for the given
            // count, so _pfxService must already be assigned.
            set => SetValue(ref _spotsLeftPhrase, PluralizationHelper.GetPluralizedPhrase(_pfxService.StringResource.GetCachedString(Constants.StringSessionSpotLeftPhraseKey), value));
        }

        public string Description
        {
            get => _description;
            set => SetValue(ref _description, value);
        }

        public string AbcId
        {
            set => SetValue(ref _abcId, value);
        }

        public DateTime StartDate
        {
            // Writes into _dateString, the field behind DateString. For example, 5 March at 14:30
            // becomes "Mar 5, 2:30 PM" under an English culture.
            set => SetValue(ref _dateString, value.ToString(@"MMM d, h:mm tt", CultureInfo.CurrentCulture));
        }

        public DateTime EndDate
        {
            // Writes into _timeString, the field behind TimeString. For a DateTime, the z
            // specifier shows the machine's local hour offset, such as "2:30 PM +1", whatever zone
            // the value was meant in.
            set => SetValue(ref _timeString, value.ToString(@"h:mm tt z", CultureInfo.CurrentCulture));
        }

        public string DateString
        {
            get => _dateString;
            set => SetValue(ref _dateString, value);
        }

        public string TimeString
        {
            get => _timeString;
            set => SetValue(ref _timeString, value);
        }

        public bool HasSpot
        {
            set => SetValue(ref _hasSpot, value);
        }

        public bool SpaceLeft
        {
            set => SetValue(ref _spaceLeft, value);
        }

        Session _session;
        public Session Session
        {
            get => _session;
            private set => SetValue(ref _session, value, OnSessionChanged);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetValue(ref _isLoading, value);
        }

        public bool AllowReminder
        {
            get => _allowReminder;
            set => SetValue(ref _allowReminder, value);
        }

        public string MessageText
        {
            get
            {
                // Session must be non-null here, and the text depends only on its booking state
                // and the provider's clock.
                switch (Session.BookingState)
                {
                    case BookingState.NotOpenedYet:
                        // A session that is not yet open shows the availability-later text only
                        // while its registration start is still in the future. Once that time
                        // passes, the message becomes empty until the state changes.
                        if (Session.StartRegisterTime > _pfxService.DateTimeProvider.CurrentDateTime)
                            return _pfxService.StringResource.GetCachedString(Constants.StringCantBookClassAvailabilityLaterKey);
                        return "";
                    case BookingState.Closed:
                        // Closed sessions show the message prefix followed by the start time
                        // converted into _timeZone. If no time zone has been set, the message is
                        // empty.
                        return _timeZone == null
                            ? ""
                            : $"{_pfxService.StringResource.GetCachedString(Constants.StringCantBookClassMessageFormatKey)}{_pfxService.DateTimeProvider.Convert(Session.StartTimestamp, _timeZone).ToString(@"MMM d,    hh:mm tt z", CultureInfo.CurrentCulture)}";
                    case BookingState.ReadyToBook:
                        // A cached wait-list string gets a trailing period; a bookable session
                        // that is not on the wait list shows nothing.
                        return Session.WaitList ? _pfxService.StringResource.GetCachedString(Constants.StringOnTheWaitListKey) + "." : "";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// BookEnabled and BookDateEnabled test different states, so at most one of them is true,
        /// and both are false for Closed.
        /// </summary>
        public bool BookEnabled => Session.BookingState == BookingState.ReadyToBook;

        public bool BookDateEnabled => Session.BookingState == BookingState.NotOpenedYet;

        /// <summary>
        /// Formats StartRegisterTime as it is, with the current culture and no time zone
        /// conversion, unlike the Closed message.
        /// </summary>
        public string StartBookingDateText => Session.StartRegisterTime.ToString("MMMM d, h:mm tt");

        public NotificationTimeViewModel SelectedNotificationTime
        {
            get => _selectedNotificationTime;
            set => SetValue(ref _selectedNotificationTime, value);
        }

        #endregion Observable Properties

        #region COMMANDS
        /// <summary>
        /// Runs ChangeSession off the calling thread and shows any non-blank returned text as a
        /// toast. The same CancellationToken goes to Task.Run and to ChangeSession, so cancelling
        /// it can stop the task before it starts.
        /// </summary>
        private void ChangeSessionBooked(bool enroll)
        {
            Task.Run(async () =>
            {
                var msg = await ChangeSession(enroll, CancellationToken);
                if (!string.IsNullOrWhiteSpace(msg))
                    Popups.ShowToastAsync(msg);
            }, CancellationToken);
        }

        public System.Windows.Input.ICommand BookASessionCommand { get; }

        public System.Windows.Input.ICommand SetReminderCommand { get; }

        public System.Windows.Input.ICommand BackCommand { get;  }

        #endregion COMMANDS

        #region Overrides

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        #endregion Overrides

        #region Methods

        private void SetDateTimeString()
        {
            var endTime = _pfxService.DateTimeProvider.Convert(Session.EndTimestamp, _timeZone);
        }

        #endregion Methods

        #region Public Methods

        public override void PageAppearing()
        {
        }
		#endregion
	}
}
