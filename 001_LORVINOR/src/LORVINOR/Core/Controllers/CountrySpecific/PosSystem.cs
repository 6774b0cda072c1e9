namespace LORVINOR.Core.Controllers.CountrySpecific
{
    /// <summary>
    /// The point-of-sale system a club's memberships are billed through, as its club data names it.
    /// </summary>
    public enum PosSystem
    {
        ZN,
        MX
    }
}
