using System.Globalization;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.ClubInfo;
using BradeNor.DX.ClubInfo.ViewModels;
using DayOfWeek = LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek;

namespace LORVINOR.Forms;

public partial class ClubHoursViewModel
{
    /// <summary>
    /// The week as the hours show it, Monday first.
    /// </summary>
    static readonly DayOfWeek[] Week = [DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday];

    /// <summary>
    /// Days in a row that share their hours form one group, e.g. Monday to Friday 5:00am - 11:00pm;
    /// a day the hours leave out counts as closed.
    /// </summary>
    internal static List<GroupedClubHours> GroupDays(Hours hours)
    {
        var groups = new List<GroupedClubHours>();
        foreach (var day in Week)
        {
            var dayHours = hours?.WorkingHours.FirstOrDefault(h => h.Day == day);
            var closed = dayHours is null || dayHours.Closed;
            var text = closed ? null : $"{ToTimeText(dayHours.Open)} - {ToTimeText(dayHours.Close)}";
            var status = closed ? ClubAvailabilityStatus.Closed : ClubAvailabilityStatus.Open;
            var name = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((System.DayOfWeek)day);
            var isWeekDay = day is not (DayOfWeek.Saturday or DayOfWeek.Sunday);
            var last = groups.LastOrDefault();
            if (last is not null && last.Status == status && last.Hours == text)
            {
                last.Days.Add(name);
                last.IsWeekDay &= isWeekDay;
            }
            else
                groups.Add(new GroupedClubHours { Days = [name], Hours = text, Status = status, IsWeekDay = isWeekDay });
        }
        return groups;
    }

    static string ToDisplayText(GroupedClubHours group)
    {
        var days = group.Days.Count == 1 ? group.Days[0] : $"{group.Days[0]} - {group.Days[^1]}";
        return $"{days}: {(group.Status == ClubAvailabilityStatus.Closed ? group.Status.ToString() : group.Hours)}";
    }

    /// <summary>
    /// "17:30" as "5:30pm"; "24:00" is midnight at the day's end.
    /// </summary>
    internal static string ToTimeText(string time)
    {
        if (string.IsNullOrEmpty(time))
            return string.Empty;
        var parts = time.Split(':');
        var at = DateTime.Today.AddHours(int.Parse(parts[0], CultureInfo.InvariantCulture)).AddMinutes(parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0);
        return at.ToString("h:mmtt", CultureInfo.InvariantCulture).ToLowerInvariant();
    }
}
