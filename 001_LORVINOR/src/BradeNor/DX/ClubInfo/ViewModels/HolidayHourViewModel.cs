/*
 * Turns one holiday date's availability into two display strings: a formatted day label and a
 * status value from the MobileService Status type. Both strings are computed once in the
 * constructor. Later assignments through the setters raise change notifications.
 */
using Microsoft.Maui.Graphics;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using System.Globalization;
using LORVINOR.Forms;


namespace BradeNor.DX.ClubInfo.ViewModels
{
    public class HolidayHourViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
    {
        private string _status;
        private string _date;

        public string Status
        {
            get => _status;
            set => SetAndRaisePropertyChanged(ref _status, value);
        }

        public string Date
        {
            get => _date;
            set => SetAndRaisePropertyChanged(ref _date, value);
        }
        
        public HolidayHourViewModel(string date, ClubAvailabilityStatus status, string openingTime, string closingTime)
        {
            // The raw date is parsed with the invariant culture and then written as abbreviated
            // weekday, abbreviated month and day number, using the current culture's names. If
            // parsing fails, the original text is shown unchanged.
            var day = DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed) ? parsed.ToString("ddd, MMM d") : date;
            // Shorter hours show with the date, so the row tells when the club opens.
            _date = status == ClubAvailabilityStatus.ShortHours ? $"{day} ({ClubHoursViewModel.ToTimeText(openingTime)} - {ClubHoursViewModel.ToTimeText(closingTime)})" : day;
            // Only Open and ShortHours keep their own status. Every other availability value falls
            // through to Closed.
            _status = status switch
            {
                ClubAvailabilityStatus.Open => PF.Models.DTO.PFX.MobileService.Status.Open,
                ClubAvailabilityStatus.ShortHours => PF.Models.DTO.PFX.MobileService.Status.ShortHours,
                _ => PF.Models.DTO.PFX.MobileService.Status.Closed,
            };
        }
    }
}
