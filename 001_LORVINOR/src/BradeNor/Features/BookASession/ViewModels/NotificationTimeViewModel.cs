/*
 * Describes one reminder choice for a session. The constructor turns the enum into a display label
 * and a lead time in minutes. Those two values are read-only afterwards, while Selected and
 * Enabled notify the view when toggled.
 */
using System;
using LORVINOR.Forms.DX;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class NotificationTimeViewModel : NotifyPropertyChanged
    {
        private bool _selected;
        private NotificationTimeEnum _time;

        public NotificationTimeViewModel(NotificationTimeEnum time)
        {
            _time = time;
            // Each case builds its label from cached string keys. For example, ThreeDaysBefore
            // gives "3 {days} {before}" and 24 * 60 * 3 = 4320 minutes.
            switch (time)
            {
                case NotificationTimeEnum.ThirtyMinutesBefore:
                    Name = $"30 {AppString.StringMinBeforeKey}";
                    TimeInMinutes = 30;
                    break;

                case NotificationTimeEnum.OneHourBefore:
                    Name = string.Format(@"1 {0} {1}", AppString.StringHourKey, AppString.StringBeforeKey);
                    TimeInMinutes = 60;
                    break;

                case NotificationTimeEnum.OneDayBefore:
                    // The one-day option is labelled as 24 hours, and its value is 1440 minutes.
                    Name = string.Format(@"24 {0} {1}", AppString.StringHoursKey, AppString.StringBeforeKey);
                    TimeInMinutes = (24 * 60);
                    break;

                case NotificationTimeEnum.ThreeDaysBefore:
                    Name = string.Format(@"3 {0} {1}", AppString.StringDaysKey, AppString.StringBeforeKey);
                    TimeInMinutes = (24 * 60 * 3);
                    break;

                // Any enum value without its own case gets the not-selected label and zero
                // minutes.
                default:
                    Name = _notSelectedString;
                    TimeInMinutes = 0;
                    break;
            }
        }

        #region Observable Properties

        public String Name { get; }

        public int TimeInMinutes { get; }

        /// <summary>
        /// Setting Time after construction raises a change notification, but it does not recompute
        /// Name or TimeInMinutes, which keep the constructor's values.
        /// </summary>
        public NotificationTimeEnum Time
        {
            get => _time;
            set => SetValue(ref _time, value);
        }

        public bool Selected
        {
            get => _selected;
            set => SetValue(ref _selected, value);
        }

        bool _enabled;
        public bool Enabled
        {
            get => _enabled;
            set => SetValue(ref _enabled, value);
        }

        #endregion
    }
}
