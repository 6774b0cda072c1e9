using LORVINOR.Models.DTO.PFX.MobileService;
using DayOfWeek = LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXCrowdMeterViewModel
{
    /// <summary>
    /// Shows today's crowd history; a tapped day shows that day's.
    /// </summary>
    public DXCrowdMeterViewModel(CrowdMeterModel data)
    {
        _data = data;
        DayTappedCommand = new Command<DXDayViewModel>(day => SelectDay(day.WeekDay));
        if (_data?.CrowdHistory.Count > 0)
            SelectDay((DayOfWeek)DateTime.Today.DayOfWeek);
        else
        {
            Days = [];
            HourColumns = [];
            IsCrowdHistoryAvailable = false;
        }
    }

    /// <summary>
    /// The colour of the crowd history chart.
    /// </summary>
    public Color Color { get; } = Color.FromArgb("#4B9A9D");

    void SelectDay(DayOfWeek day)
    {
        _selectedDay = day;
        SetDataForDay(day);
        OnPropertyChanged(nameof(TimeText1));
        OnPropertyChanged(nameof(TimeText2));
        OnPropertyChanged(nameof(TimeText3));
        OnPropertyChanged(nameof(TimeText4));
    }
}
