namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The member's details as the backend answered them: its return code (0: found) and the details.
    /// </summary>
    public class MemberDetailsResult
    {
        public int ReturnCode { get; init; }

        public MemberDetails Data { get; init; }
    }

    public class MemberDetails
    {
        public MemberProperties Properties { get; init; }
    }

    /// <summary>
    /// What the member's profile says: their country.
    /// </summary>
    public class MemberProperties
    {
        public string CountryCode { get; init; }
    }
}
