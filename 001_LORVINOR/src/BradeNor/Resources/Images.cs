/*
 * Image names held as string constants. The first four members, whose names end in Key, hold key
 * strings with no file extension. The rest hold asset file names ending in .jpg or .png, except
 * the splash vector entry. Several constants can point at the same file, so change a value only
 * after checking which members share it.
 */
namespace BradeNor.Resources;

public static class Images
{
	/// <summary>
	/// Three of the four key values end in _Image, but DXVirtualTourBackgroundImageKey's value does
	/// not, so match keys by their exact text.
	/// </summary>
	public const string AppWalkthroughCard1ImageKey = "AppWalkthroughCard1_Image";

	public const string AppWalkthroughCard2ImageKey = "AppWalkthroughCard2_Image";

	public const string DXVirtualTourBackgroundImageKey = "DXVirtualTourBackground";

	public const string KeytagCustomBackgroundImageKey = "KeytagCustomBackground_Image";

	/// <summary>
	/// File names for the two walkthrough cards. These are separate from the two Key constants
	/// above, which hold key strings and not these files.
	/// </summary>
	public const string AppWalkthroughCard1 = "app_walkthrough_card1.jpg";

	public const string AppWalkthroughCard2 = "app_walkthrough_card2.jpg";

	public const string ImmersiveExperienceBackground = "immersive_experience_background.png";

	/// <summary>
	/// Only the immersive experience images numbered 3, 5 and 7 have constants here.
	/// </summary>
	public const string ImmersiveExperience3 = "immersive_experience3.jpg";

	public const string ImmersiveExperience5 = "immersive_experience5.jpg";

	public const string ImmersiveExperience7 = "immersive_experience7.jpg";

	public const string PersonalizeExperienceBackground = "personalize_experience_background.jpg";

	public const string WorkoutsForYouPageBackground = "workouts_for_you_page_background.jpg";

	/// <summary>
	/// The file name does not follow the identifier, so search by the value when tracing where this
	/// background is used.
	/// </summary>
	public const string ConfirmationPageBackground = "bg_gradient_zenoti.jpg";

	public const string KeytagCustomBackground = "keytag_custom_background.jpg";

	/// <summary>
	/// Same file name as KeytagCustomBackground, so both constants load one asset. Giving one of
	/// them a new file leaves the other on the old image.
	/// </summary>
	public const string HsspBackground = "keytag_custom_background.jpg";

	/// <summary>
	/// There are four promo images, one plain and one special offer variant for each of the two
	/// tiers.
	/// </summary>
	public const string BCOfferPromoImage = "dx_bc_offer_promo.jpg";

	public const string BCSpecialOfferPromoImage = "dx_bc_special_offer_promo.jpg";

	public const string ClassicOfferPromoImage = "dx_classic_offer_promo.jpg";

	public const string ClassicSpecialOfferPromoImage = "dx_classic_special_offer_promo.jpg";

	public const string PrideBanner = "pride_banner.jpg";

	public const string TutorialsTileBackground = "tutorials_tile_background.jpg";

	public const string PerksUnAuthSectionBackground = "perks_unauth_section_background.jpg";

	public const string DefaultHeroSectionImage = "default_hero.jpg";

	public const string TextBasedWorkoutThumbnail = "text_based_workout_thumbnail.jpg";

	/// <summary>
	/// The membership card backgrounds are .png files, unlike the .jpg page backgrounds above, so
	/// keep the extension when replacing the art.
	/// </summary>
	public const string ClassicMembershipCardBackground = "my_membership_classic.png";

	public const string BlackCardMembershipCardBackground = "my_membership_blackcard.png";

	public const string DigitalMembershipCardBackground = "my_membership_digital.png";

	public const string BlackCardGuestPassBackground = "dx_bc_guest_background.png";

	public const string BlackCardGuestLike = "dx_bc_like.png";

	public const string GradientBackground = "gradient_background.jpg";

	public const string CompletedWorkoutBackground = "completed_workout_background.jpg";

	public const string DefaultAvatar = "default_avatar.png";

	public const string Logo = "logo.png";

	public const string LogoQr = "logo_qr.png";

	public const string WayToRockBackground = "way_to_rock_background.jpg";

	public const string UpdateApp = "update_app.png";

	public const string PerksUnAuthBackground = "perks_unauth_background.jpg";

	public const string PerksRafTileBackground = "perks_raf_tile_background.png";

	public const string LoadingPlaceholder = "loading_placeholder.png";

	public const string ProfileDefault = "profile_default.png";

	public const string AppleHealthOther = "apple_health_other.png";

	public const string CaloriesWorkoutSummary = "calories_workout_summary.png";

	public const string WorkoutSummary1 = "workout_summary1.png";

	public const string WorkoutSummary2 = "workout_summary2.png";

	public const string WorkoutPremium = "premium_workout.png";

	public const string SplashScreen = "splash_screen_icon.png";

	/// <summary>
	/// The only entry after the key group that has no file extension.
	/// </summary>
	public const string SplashScreenVector = "maui_splash_image";

	/// <summary>
	/// This is a different file from GradientBackground's gradient_background.jpg.
	/// </summary>
	public const string SplashScreenGradient = "gradient.jpg";

	/// <summary>
	/// Tooltip images for payment fields. The CA variants cover the account, bank and transit
	/// numbers.
	/// </summary>
	public const string AccountNumberTooltipImage = "tooltip_account_number_img.png";

	public const string AccountNumberCATooltipImage = "tooltip_ca_account_number_img.png";

	public const string BankNumberCATooltipImage = "tooltip_ca_bank_number_img.png";

	public const string TransitNumberCATooltipImage = "tooltip_ca_transit_number_img.png";

	public const string CvvTooltipImage = "tooltip_cvv_img.png";

	public const string ExpirationDateTooltipImage = "tooltip_expiration_date_img.png";

	public const string RoutingNumberTooltipImage = "tooltip_routing_number_img.png";
}
