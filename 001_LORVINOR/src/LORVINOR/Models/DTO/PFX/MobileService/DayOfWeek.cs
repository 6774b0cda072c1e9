namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The days as the member backend names them, numbered as <see cref="System.DayOfWeek"/>.
    /// </summary>
    public enum DayOfWeek
    {
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }
}
