namespace LORVINOR.Models
{
    /// <summary>
    /// What the backend answered when the member asked to link a gym membership.
    /// </summary>
    public class MembershipLinkingResult
    {
        public LinkingResult Result { get; set; }
    }

    public enum LinkingResult
    {
        Successful,
        Unsuccessful,
        NoHousehold
    }
}
