/*
 * Turns the crowd history in _data into bindable circle states per day and per hour column, four
 * time-axis labels and an availability flag. SetDataForDay rebuilds all of these together: it
 * takes the time range and status from the first club of the first history entry, and it takes the
 * hour columns from the entries for the requested day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORVINOR.Models;
using BradeNor.DX.ClubInfo.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Utilities;
using DayOfWeek = LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXCrowdMeterViewModel : ViewModelBase
{
    private DayOfWeek? _selectedDay;
    private CrowdMeterModel _data;
    private List<DXDayViewModel> _days;
    private List<DXHourColumnViewModel> _hourColumns;
    /// <summary>
    /// Starts as true until SetDataForDay sets it from the club's status.
    /// </summary>
    private bool _isCrowdHistoryAvailable = true;
    private ICommand _updateViewCommand;
    public List<DXDayViewModel> Days { get => _days; set => SetProperty(ref _days, value); }
    public List<DXHourColumnViewModel> HourColumns { get => _hourColumns; set => SetProperty(ref _hourColumns, value); }

    public bool IsCrowdHistoryAvailable
    {
        get => _isCrowdHistoryAvailable;
        set => SetProperty(ref _isCrowdHistoryAvailable, value);
    }

    public ICommand DayTappedCommand { get; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetDataForDay(DayOfWeek day)
        {
            // First throws InvalidOperationException when the history or its club list is empty,
            // so the history needs at least one entry.
            var club = _data.CrowdHistory.First().Data.Club.First();
            
            // This parameter hides the outer day; the helper is called once for each distinct day
            // in the history.
            DXDayViewModel GetDayCircles(DayOfWeek day)
            {
                var d = _data.CrowdHistory.Where(x => x.Data.Club.First().StudyDayOfWeek == day.ToString()).ToList();
                // A day with no history gets 24 circles all set to true; a day with history gets
                // one circle per entry, true where the result for the current clock hour has no
                // code or is missing.
                return new DXDayViewModel(
                    day, 
                    d.Count > 0 
                        ? d.Select(x => x.Data.Club.First().HourlyResults.FirstOrDefault(h => DateTime.Parse(h.HourBegin).Hour == DateTime.Now.Hour)?.Code == null)
                        : Enumerable.Repeat(true, 24)
                    )
                    {
                        // Exactly one day is marked selected when _selectedDay is set, and none
                        // when it is null.
                        IsSelected = _selectedDay == day
                    }            
                ;
            }
            
            // For the outer day, each entry's hourly results are sorted by hour and the i-th is
            // taken, giving one circle per entry that is true where its code is null. Each entry
            // therefore needs more than i results. With no entries the column is seven true
            // circles with Hour 0.
            DXHourColumnViewModel GetHourRowCircles(int i)
            {
                var circleStates = _data.CrowdHistory
                    .Where(x => x.Data.Club.First().StudyDayOfWeek == day.ToString())
                    .Select(x => x.Data.Club.First().HourlyResults.OrderBy(x => DateTime.Parse(x.HourBegin).Hour).ToList())
                    .ToList();;
                return new DXHourColumnViewModel(
                    circleStates.Count > 0 
                        ? circleStates.Select(x => x[i].Code == null)
                        : Enumerable.Repeat(true, 7)
                    ) { Hour = circleStates.Count > 0 ? DateTime.Parse(circleStates[0][i].HourBegin).Hour : 0 };
            }
            
            #region Time texts
            // A null hour gives an empty string, and the hour must be 0 to 23. For example, 13
            // formats as "1:00 PM", which becomes "1:00pm", or "~1:00pm" with the tilde; the
            // replacements only act where the culture's designators are AM and PM.
            string ConvertTime(int? value, bool tilde)
            {
                if (value is null) return "";
                DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, value.Value, 0, 0);
                //workaround to get rid of space betwen time and am/pm marker which cant be done via trimming
                var result = dt
                    .ToString("h:mm tt")
                    .Replace(" AM", "am")
                    .Replace(" PM", "pm");
                return tilde ? $"~{result}" : result;
            }
            
            TimeText1 = ConvertTime(club.TimeRange.StartTime, false);
            // This is the midpoint using integer division: start 6 and end 21 give 6 + 15/2 = 13,
            // shown as "~1:00pm". A null bound makes the sum null, which gives an empty label.
            TimeText2 = ConvertTime(club.TimeRange.StartTime + (club.TimeRange.EndTime-club.TimeRange.StartTime)/2, true);
            TimeText3 = ConvertTime(club.TimeRange.EndTime, false);
            TimeText4 = "24hr";
            #endregion

            // Days appear in the order they first occur in the history; Enum.Parse throws when a
            // day string is not a DayOfWeek name.
            Days = _data.CrowdHistory
                .Select(z => z.Data.Club.First().StudyDayOfWeek)
                .Distinct()
                .Select(x => GetDayCircles(Enum.Parse<DayOfWeek>(x)))
                .ToList();

            // There are always seven columns, for indexes 0 to 6.
            HourColumns = Enumerable.Range(0, 7).Select(GetHourRowCircles).ToList();

            // This is true only when the club's status is Open.
            IsCrowdHistoryAvailable = club.ClubStatus.Status == ClubStatus.Open;
        }
    public string TimeText1 { get; private set; }

    public string TimeText2 { get; private set; }

    public string TimeText3 { get; private set; }
    public string TimeText4 { get; private set; }
    /// <summary>
    /// The property is set-only: the command is stored through SetProperty but cannot be read back
    /// through it.
    /// </summary>
    public ICommand UpdateViewCommand { set => SetProperty(ref _updateViewCommand, value); }
}
