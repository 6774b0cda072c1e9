namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The backend's answer when it creates the member as a client of the club's point of sale.
    /// </summary>
    public class BffPosUserCreateResponse
    {
    }
}
