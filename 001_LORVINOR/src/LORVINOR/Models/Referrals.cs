namespace LORVINOR.Models
{
    /// <summary>
    /// The member's referral code, the link a friend joins with, and the friends who joined with it.
    /// </summary>
    public class ReferralResponse
    {
        public string ReferralCode { get; set; }

        public string ReferralLink { get; set; }

        public int FreeMonths { get; set; }

        public List<ReferredUserResponse> ReferredUsers { get; set; } = [];
    }

    /// <summary>
    /// A friend who joined with the member's code, and where their membership stands.
    /// </summary>
    public class ReferredUserResponse
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Status { get; set; }

        public DateTime Date { get; set; }

        public string CurrentPromotionOfferName { get; set; }
    }

    /// <summary>
    /// The referral programme the backend runs: its promotion and the offer it makes.
    /// </summary>
    public class ReferralProgram
    {
        public ReferralPromotion Promotion { get; set; } = new();

        public ReferralOffer Offer { get; set; } = new();
    }

    public class ReferralPromotion
    {
        public string OfferName { get; set; }
    }

    public class ReferralOffer
    {
        public string Title { get; set; }

        public string Body { get; set; }

        public ReferralOffer Hero { get; set; }
    }

    /// <summary>
    /// The free-month referral programme as the member's home screen last brought it; empty before.
    /// </summary>
    public static class FreeMonth
    {
        public static ReferralProgram ReferFriend { get; set; }

        public static ReferralOffer Offer => ReferFriend?.Offer ?? new ReferralOffer { Hero = new() };
    }
}
