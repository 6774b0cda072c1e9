namespace LORVINOR.Forms.DX.Home.Models
{
    /// <summary>
    /// Where a day pass is used: in a club's studio.
    /// </summary>
    public enum DayPassType
    {
        InStudio
    }
}
