namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A club's crowd history: for each studied day of the week, how busy the club was hour by hour.
    /// </summary>
    public class CrowdMeterModel
    {
        public List<CrowdHistoryEntry> CrowdHistory { get; set; } = [];
    }

    public class CrowdHistoryEntry
    {
        public CrowdHistoryData Data { get; set; }
    }

    public class CrowdHistoryData
    {
        public List<ClubCrowdHistory> Club { get; set; } = [];
    }

    public class ClubCrowdHistory
    {
        public string StudyDayOfWeek { get; set; }

        public CrowdTimeRange TimeRange { get; set; }

        public CrowdClubStatus ClubStatus { get; set; }

        public List<HourlyResult> HourlyResults { get; set; } = [];
    }

    public class CrowdTimeRange
    {
        public int? StartTime { get; set; }

        public int? EndTime { get; set; }
    }

    public class CrowdClubStatus
    {
        public ClubStatus Status { get; set; }
    }

    /// <summary>
    /// One hour of a studied day; a code marks the hour as busy.
    /// </summary>
    public class HourlyResult
    {
        public string HourBegin { get; set; }

        public string Code { get; set; }
    }
}
