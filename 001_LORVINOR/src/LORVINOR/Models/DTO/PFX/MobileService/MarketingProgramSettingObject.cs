namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A club's marketing programme as the backend offers it to a member: who it is for, the keytag's
    /// pictures and, for a day pass, its state.
    /// </summary>
    public class MarketingProgramSettingObject
    {
        public string MarketingProgramName { get; set; }

        /// <summary>
        /// The club whose programme this is.
        /// </summary>
        public string PfxClubId { get; set; }

        public string ProspectType { get; set; }

        public int OnboardingProgramId { get; set; }

        public bool IsProgramDefaultForUser { get; set; }

        public string BackgroundImage { get; set; }

        public string ClubValueLogoMaskModePath { get; set; }

        public string ClubValueLogoMaskModeAssetHref { get; set; }

        public string KeytagVideoAssetUrl { get; set; }

        public DayPassSettings DaySettings { get; set; }
    }

    /// <summary>
    /// Where a member stands with their day pass: whether they may claim one, and whether it is redeemed.
    /// </summary>
    public class DayPassSettings
    {
        public bool DayPassRedeemStatus { get; set; }

        public string RedeemStatus { get; set; }

        public string DayPassClaimStatus { get; set; }

        public string DayPassClaimIneligibilityReasonCode { get; set; }
    }

    /// <summary>
    /// The names of the marketing programmes.
    /// </summary>
    public static class MKPGM
    {
        public const string Freemium_One_Day = "Freemium_One_Day";
    }

    public static class MobileAppParameterNames
    {
        public const string DayPassPrefix = "DayPass";
        public const string DPNoOverlapPrefix = "DayPassNoOverlap";
        public const string MembershipPrefix = "Membership";
        public const string GuestKeyTagPrefix = "GuestKeytag";
    }

    /// <summary>
    /// The marketing programmes of a club, as the backend answers for one member.
    /// </summary>
    public class ClubMarketingDetails
    {
        public List<MarketingProgramSettingObject> Programs { get; set; } = new();

        /// <summary>
        /// The programme of the first key (a prospect type with an onboarding programme id) that one of
        /// the club's programmes has; null when none has any.
        /// </summary>
        public ClubMarketingMatch FirstMatch<TKey>(IEnumerable<TKey> keys)
        {
            foreach (var key in keys)
            {
                var prospectType = (string)typeof(TKey).GetProperty(nameof(MarketingProgramSettingObject.ProspectType))?.GetValue(key);
                var programId = (int?)typeof(TKey).GetProperty(nameof(MarketingProgramSettingObject.OnboardingProgramId))?.GetValue(key);
                var program = Programs.FirstOrDefault(p => p.ProspectType == prospectType && p.OnboardingProgramId == programId);
                if (program is not null)
                    return new ClubMarketingMatch(program);
            }
            return null;
        }
    }

    public record ClubMarketingMatch(MarketingProgramSettingObject Result);

    /// <summary>
    /// The settings the backend keeps for the member's club.
    /// </summary>
    public class ProjectFusionSettings
    {
        public ProjectFusionSetting Setting { get; } = new();
    }

    public class ProjectFusionSetting
    {
        public BffExtendedClub BffClub { get; } = new();
    }

    public class BffClubAttributes
    {
        public BffMarketingSettings MarketingSettings { get; } = new();
    }

    public class BffMarketingSettings
    {
        public List<MarketingProgramSettingObject> ProgramSettings { get; set; } = new();
    }
}
