using BradeNor.DX.ClubInfo.ViewModels;

namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// One date of a holiday: whether the club opens, and its hours ("HH:mm") when it does.
    /// </summary>
    public class HolidayHourDate
    {
        public string Date { get; set; }

        [Newtonsoft.Json.JsonProperty("status")]
        public ClubAvailabilityStatus Available { get; set; }

        [Newtonsoft.Json.JsonProperty("open")]
        public string ClubOpenTime { get; set; }

        [Newtonsoft.Json.JsonProperty("close")]
        public string ClubCloseTime { get; set; }
    }

    /// <summary>
    /// The availability texts a holiday's date shows.
    /// </summary>
    public static class Status
    {
        public static string Open => BradeNor.Resources.Strings.Holiday_Hours_Open;

        public static string Closed => BradeNor.Resources.Strings.Holiday_Hours_Closed;

        public static string ShortHours => BradeNor.Resources.Strings.HoursShort;
    }
}
