/*
 * Plain data holder for one group of club days that share the same opening-hours text,
 * availability status and weekday flag.
 */
using BradeNor.DX.ClubInfo.ViewModels;

namespace BradeNor.ClubInfo;

public class GroupedClubHours
{
    private bool _isWeekDay;
    private string _openHours;
    private ClubAvailabilityStatus _hoursStatus;
    private List<string>? _daysList;

    public bool IsWeekDay
    {
        get => _isWeekDay;
        set => _isWeekDay = value;
    }

    public string Hours
    {
        get => _openHours;
        set => _openHours = value;
    }

    public ClubAvailabilityStatus Status
    {
        get => _hoursStatus;
        set => _hoursStatus = value;
    }

    /// <summary>
    /// Days is backed by a nullable list, so it stays null until it is assigned.
    /// </summary>
    public List<string> Days
    {
        get => _daysList;
        set => _daysList = value;
    }
}
