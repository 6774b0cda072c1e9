namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A member's balance at their club.
    /// </summary>
    public class PfxClubAccountBalance
    {
    }
}
