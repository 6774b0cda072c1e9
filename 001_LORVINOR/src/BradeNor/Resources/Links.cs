/*
 * Key strings that name links, not URLs. The values mix underscore words, CamelCase and a _Link
 * suffix, so lookups must use the exact text.
 */
namespace BradeNor.Resources;

public static class Links
{
	public const string PrivacyPolicyKey = "Privacy_Policy";

	public const string TermsOfUseKey = "Terms_And_Conditions_Of_Use";

	public const string ReferralTermsAndConditionsKey = "Referral_Terms_And_Conditions";

	public const string FAQKey = "FAQ";

	public const string PfStoreKey = "PF_Store";

	public const string MemberWebsiteKey = "MemberWebsite";

	public const string ClubSupportFormKey = "Club_Support_Form";

	public const string PaymentAuthorizationTermsKey = "Payment_Authorization_Terms";

	/// <summary>
	/// This constant and RegionInfoPopupMessageUrl lack the Key suffix, yet their values are key
	/// names like the rest and not addresses.
	/// </summary>
	public const string VelleniaLink = "VelleniaLink";

	public const string GymsKey = "PF_Gyms";

	public const string RegionInfoPopupMessageUrl = "RegionInfoPopup_MessageUrl";

	public const string MobileOffersTermsAndConditionsKey = "Mobile_Offers_Program_Terms_And_Conditions";

	public const string BCPremPerksLearnMoreKey = "BCPremPerks_LearnMore_Link";

	public const string ClubTourUrlKey = "ClubTourUrl";
}
