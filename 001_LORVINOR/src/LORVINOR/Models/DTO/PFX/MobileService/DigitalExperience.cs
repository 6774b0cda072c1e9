namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The experience a membership plan gives.
    /// </summary>
    public enum DigitalExperience
    {
        CLASSIC,
        BLACK,
        BlackCard
    }
}
