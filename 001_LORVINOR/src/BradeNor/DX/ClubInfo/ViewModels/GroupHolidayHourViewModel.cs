/*
 * Groups the per-date rows of one holiday for binding. The constructor turns each HolidayHourDate
 * into a HolidayHourViewModel row. It then works out whether the club opens on any date of that
 * holiday. All three properties raise change notifications when they are set later.
 */
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using PF.Models.DTO.PFX.MobileService;
using Plugin.Maui.Apptentive;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BradeNor.DX.ClubInfo.ViewModels
{
    public class GroupHolidayHourViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
    {
        private string _holidayName;
        private ObservableCollection<HolidayHourViewModel> _dates;
        private bool _isHolidayAvailable;

        public string HolidayName
        {
            get => _holidayName;
            set => SetAndRaisePropertyChanged(ref _holidayName, value);
        }

        public ObservableCollection<HolidayHourViewModel> Dates
        {
            get => _dates;
            set => SetAndRaisePropertyChanged(ref _dates, value);
        }

        public bool IsHolidayAvailable
        {
            get => _isHolidayAvailable;
            set => SetAndRaisePropertyChanged(ref _isHolidayAvailable, value);
        }
        
        public GroupHolidayHourViewModel(string holidayName, IEnumerable<HolidayHourDate> dates)
        {
            _holidayName = holidayName;
            // Rows keep the input order. A null sequence makes Select throw ArgumentNullException.
            _dates = new ObservableCollection<HolidayHourViewModel>(dates.Select(item => new HolidayHourViewModel(item.Date, item.Available, item.ClubOpenTime, item.ClubCloseTime)));
            // True if at least one row is Open or ShortHours. An empty list, or a list where every
            // date is closed, gives false.
            IsHolidayAvailable = _dates.Any(item=> item.Status == Status.Open || item.Status == Status.ShortHours);
        }
    }
}
