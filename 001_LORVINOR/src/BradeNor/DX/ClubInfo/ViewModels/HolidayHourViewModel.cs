using Microsoft.Maui.Graphics;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using PF.Utilities.Extensions;


namespace BradeNor.DX.ClubInfo.ViewModels
{
    public class HolidayHourViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
    {
        private string _status;
        private string _date;

        /// <summary>
        /// Status is text shown in the row's second column.
        /// </summary>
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
        
        /// <summary>
        /// Builds one display row from a holiday date, its availability and the club's opening and
        /// closing times.
        /// </summary>
        public HolidayHourViewModel(string date, ClubAvailabilityStatus status, string openingTime, string closingTime)
        {
        }
    }
}
