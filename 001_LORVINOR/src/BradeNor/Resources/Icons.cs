/*
 * Keeps the app's icon glyphs as one-character strings, plus tab bar image names and SVG asset
 * paths, all as static members that other code reads. The glyph fields are static readonly, so the
 * static initializer sets them in declaration order on first use of the class. The tab names and
 * SVG paths are const and get compiled into each caller. Many glyph fields hold the same character
 * under different names, each as its own literal, so changing one leaves its twins as they are.
 * Hex digits in these escapes are not case-sensitive, so "\xE367" equals "\xe367".
 */
namespace BradeNor.Resources;

/// <summary>
/// App Icons (FluentIcons).
/// </summary>
public class Icons
{
    /// <summary>
    /// Each glyph escape is \x followed by exactly four hex digits, so the escape ends at the
    /// closing quote and gives one UTF-16 char. With fewer digits, a hex letter or digit right
    /// after it would be taken into the escape.
    /// </summary>
    public static readonly string ToolbarInfo = "\xfd2b";
    public static readonly string ToolbarMap = "\xe42a";
    public static readonly string ToolbarList = "\xe4a5";
    /// <summary>
    /// Same character as DXFilter further down; the two are separate literals.
    /// </summary>
    public static readonly string ToolbarFilter = "\xec6f";
    public static readonly string ToolbarDownload = "\xe421";
    public static readonly string ToolbarCalendar = "\xe2f2";
    public static readonly string ToolbarActivityHistory = "\xF0B8";
    public static readonly string ToolbarSearch = "\xf246";
    public static readonly string DXAlertTriangle = "\xF1DC";
    public static readonly string DXArrowLeft = "\xe0b4";
    public static readonly string DXExpandPlus = "\xF02E";
    public static readonly string DXGift = "\xe82a";
    public static readonly string DXHelp = "\xfc5f";
    public static readonly string DXInfo = "\xf976";
    public static readonly string DXLegal = "\xe58d";
    public static readonly string DXLogout = "\xF0F1";
    /// <summary>
    /// DXMail, DXMailing and DXVerifyAccountMailSent all hold this one character as separate
    /// literals.
    /// </summary>
    public static readonly string DXMail = "\xf1c1";
    public static readonly string DXPfStore = "\xe28d";
    public static readonly string DXSettings = "\xe24c";
    public static readonly string DXShop = "\xF08E";
    public static readonly string DXSmallArrowDown = "\xf165";
    public static readonly string DXSmallArrowLeft = "\xf168";
    public static readonly string DXSmallArrowRight = "\xf16b";
    public static readonly string DXSmallArrowUp = "\xf16e";
    /// <summary>
    /// Copies DXSmallArrowDown's value, which works only because that field is declared above.
    /// Static readonly initializers run in text order, so moving this line above DXSmallArrowDown
    /// would leave it null.
    /// </summary>
    public static readonly string IconExpandArrowDown = DXSmallArrowDown;
    public static readonly string DXUserAccount = "\xe891";
    public static readonly string DXUserAddCircle = "\xeb07";
    public static readonly string DXCamera = "\xe003";
    public static readonly string DXEdit = "\xf67d";
    public static readonly string DXUsers = "\xfcc9";
    public static readonly string DXLocation = "\xe36b";
    public static readonly string DXLinkExternal = "\xfca5";
    public static readonly string DXClose = "\xe14c";
    public static readonly string DXCloseSolid = "\xF13B";
    public static readonly string DXError = "\xf093";
    public static readonly string DXWifiOffline = "\xeb9c";
    public static readonly string DXBackArrow = "\xe07c";
    public static readonly string DXForwardArrow = "\xe083";
    public static readonly string DXPFGear = "\xe01e";
    public static readonly string DXPFNoRecords = "\xeaf5";
    public static readonly string DXDownload = "\xEDEF";
    public static readonly string DXFile = "\xf1c6";
    public static readonly string DXNoResultsFound = "\xEAB5";
    /// <summary>
    /// Shares its character with DXTSCKeytagGear below.
    /// </summary>
    public static readonly string DXPFCheckBooking = "\xec27";
    public static readonly string DXPFCheckNotSelected = "\xe436";
    public static readonly string DXPFArrowBooking = "\xf762";
    public static readonly string DXPFCalendar = "\xe19f";
    public static readonly string DXLock = "\xE10C";
    public static readonly string DXArrowRight = "\xE0B2";
    public static readonly string DXKeytagGear = "\xec49";
    public static readonly string DXOldKeytagGear = "\xe24a";
    public static readonly string DXTSCKeytagGear = "\xec27";
    public static readonly string DXReferAFriend = "\xe5C8";
    public static readonly string DXCardId = "\xeE15";
    public static readonly string DXQRCode = "\xefd1";
    public static readonly string DXCheckCircleSolid = "\xf08c";
    public static readonly string DXCheckCircleSolidGreen = "\xf4ff";
    public static readonly string DXMoney = "\xed8a";
    public static readonly string DXThumb = "\xeb15";
    public static readonly string DXThumbUp = "\xecd3";
    public static readonly string DXTrashErase = "\xf057";
    public static readonly string DXPFPlus = "\xf39b";
    /// <summary>
    /// Holds the very same character as DXPFPlus. A one-character string carries no color, so any
    /// white look has to come from where it is displayed.
    /// </summary>
    public static readonly string DXPFPlusWhite = "\xf39b";
    public static readonly string DXCheck = "\xf061";
    public static readonly string DXScanBarcode = "\xf831";
    public static readonly string DXScan = "\xf834";
    public static readonly string DXGlobe = "\xf206";
    public static readonly string DXPartyFace = "\xf6b4";
    public static readonly string DXCardUpgrade = "\xf96d";
    public static readonly string DXCardPass = "\xf378";
    public static readonly string DXAttachScreenshotAccentPink = "\xEB62";
    public static readonly string DXKeyTag = "\xefea";
    public static readonly string DXCardPassCircle = "\xe412";
    public static readonly string DXReferFriend = "\xe634";
    public static readonly string DXWhistle = "\xefdb";
    public static readonly string DXChartProgressive = "\xef60";
    public static readonly string DXPremium = "\xf0f9";
    public static readonly string DXPFLogotype = "\xe757";
    public static readonly string DXMobile = "\xF2B8";
    /// <summary>
    /// Same character as HybridLightTanning near the end of the class.
    /// </summary>
    public static readonly string DXSprayTanninge = "\xed3f";
    public static readonly string DXHydromassage = "\xee88";
    public static readonly string DXBodyEnhancement = "\xecc3";
    public static readonly string DXDrinks = "\xeb67";
    public static readonly string DXCoupon = "\xecbe";
    public static readonly string DXCreditCard = "\xF0F5";
    public static readonly string DXAnnualFee = "\xedf5";
    public static readonly string DXCommitment = "\xf5bc";
    public static readonly string DXCheckVerified = "\xf1a5";
    public static readonly string DXCheckCircleOutlined = "\xf06e";
    public static readonly string DXCheckCircleYellowWhite = "\xf4FE";
    public static readonly string CheckCircleSolidWhite = "\xf032";
    public static readonly string DXCreditCardSelected = "\xf122";
    public static readonly string DXCreditCardNotSelected = "\xf1CC";
    public static readonly string DXBankSelected = "\xe206";
    public static readonly string DXBankNotSelected = "\xe225";
    public static readonly string Bank = "\xf783";
    public static readonly string ErrorSolid = "\xf476";
    public static readonly string PhoneClub = "\xe9f0";
    /// <summary>
    /// DXInboxBell holds this same character.
    /// </summary>
    public static readonly string DXCalendarWithArrow = "\xf2C8";
    public static readonly string DXLogoPrimarySmall = "\xe29b";
    public static readonly string DXAccessDoor = "\xe27c";
    public static readonly string DXMassageChair = "\xef51";
    public static readonly string DXScissors = "\xe21a";
    public static readonly string DXMusic = "\xe663";
    public static readonly string DXFree = "\xf3a7";
    public static readonly string DXAppPfPlus = "\xf404"; // equipment mh + iFit
    public static readonly string DXWorkoutsPfPlus = "\xf4da";
    public static readonly string DXDumbbell = "\xe73e";
    public static readonly string DXPlayButton = "\xe2f3";
    /// <summary>
    /// Equal to DXCoupon, because hex case does not matter in the escape.
    /// </summary>
    public static readonly string DXDot = "\xECBE";
    public static readonly string DXiFitLogo = "\xE4FA";
    public static readonly string DXTanningSun = "\xf0d0";
    /// <summary>
    /// Same character as DXPremiumTouchApps.
    /// </summary>
    public static readonly string DXAppPremium = "\xf4c7";
    public static readonly string DXTShirt = "\xe8b9";
    public static readonly string DXWifi = "\xeb8b";
    public static readonly string DXAddGuestWhite = "\xf00b";
    public static readonly string DXTrashEraseWhite = "\xe609";
    public static readonly string DXUnlockedGuest = "\xf4c5";
    public static readonly string DXLockedGuest = "\xee76";
    /// <summary>
    /// Same character as DXCheckIn.
    /// </summary>
    public static readonly string DXPinCheck = "\xf12b";
    public static readonly string DXCheckbox = "\xe6c5";
    public static readonly string DXCheckboxSelected = "\xec5a";
    public static readonly string DXFire = "\xe667";
    public static readonly string DXAward = "\xedb4";
    public static readonly string DXClockTimer = "\xee32";
    public static readonly string DXMagnifierSearch = "\xed29";
    public static readonly string DXProfile = "\xe7bc";
    public static readonly string DXUserAccountWhite = "\xec5e";
    /// <summary>
    /// Dots holds this same character.
    /// </summary>
    public static readonly string DXThreeDotCircle = "\xe257";
    public static readonly string DXThreeDotCircleLight = "\xeb14";
    public static readonly string DXPathFlag = "\xe240";
    public static readonly string Inbox = "\xf281";
    public static readonly string DXTrainer = "\xefc2";
    public static readonly string DXCheckIn = "\xf12b";
    public static readonly string DXCheckInCrowd = "\xedd9";
    public static readonly string DXThreeDot = "\xe1d2";
    public static readonly string DXBeat = "\xf005";
    public static readonly string DXClock = "\xe47c";
    public static readonly string DXUmbrella = "\xe335";
    public static readonly string DXEye = "\xe123";
    public static readonly string DXEyeShow = "\xe1cb";
    public static readonly string DXBigSmile = "\xf2B4";
    public static readonly string DXActivityTracker = "\xF0A3";
    public static readonly string DXStreak = "\xF2CB";
    public static readonly string DXBurnedCalories = "\xe4bc";
    /// <summary>
    /// LogoAppleHealth holds this same character.
    /// </summary>
    public static readonly string DXAppleHealth = "\xf621";
    public static readonly string DXSmile = "\xf58c";
    public static readonly string DXTarget = "\xeb7c";
    /// <summary>
    /// DXMap holds this same character.
    /// </summary>
    public static readonly string DXFitnessProfile = "\xf2ea";
    public static readonly string DXMountain = "\xf31c";
    public static readonly string DXHome = "\xe344";
    public static readonly string DXMailing = "\xf1c1";

    public static readonly string DXLevelEmpty = "\xe65e";
    /// <summary>
    /// DXLevelBeginner, DXPurpleArrow and FitnessLevelBeginner share one character.
    /// DXLevelIntermediate, DXYellowArrow and FitnessLevelIntermediate share another, and
    /// DXLevelAdvanced matches FitnessLevelAdvanced.
    /// </summary>
    public static readonly string DXLevelBeginner = "\xe365";
    public static readonly string DXLevelIntermediate = "\xe367";
    public static readonly string DXLevelAdvanced = "\xe37b";
    public static readonly string DXCheckYellow = "\xeb49";
    public static readonly string DXTargetImproveEndurance = "\xf3A4";
    public static readonly string DXTargetLoseWeight = "\xf535";
    public static readonly string DXTargetImproveFlexibility = "\xf53B";
    public static readonly string DXTargetGetStronger = "\xef37";
    public static readonly string DXTargetStayActive = "\xe987";
    public static readonly string DXRestBeach = "\xe5c7";
    public static readonly string DXRocketStart = "\xefec";

    public static readonly string DXAppleHealthWithoutBorder = "\uf65f";

    public static readonly string DXPlayButtonCircle = "\xf6E6";

    public static readonly string DXExplorePF = "\xf8af";
    public static readonly string DXTutorials = "\xf92b";
    public static readonly string DXProfile_Height = "\xf38f";
    public static readonly string DXProfile_Weight = "\xf390";
    /// <summary>
    /// SwipeDelete holds this same character.
    /// </summary>
    public static readonly string DXSwipe = "\xf7f1";
    public static readonly string DXThumbsUp = "\xefa3";
    public static readonly string DXThumbsUpDark = "\xf4a6";
    /// <summary>
    /// Same character as ActivitySearch.
    /// </summary>
    public static readonly string DXLoadingPageGear = "\xf98e";

    public static readonly string DXVerifyAccountMail = "\xfc77";
    public static readonly string DXVerifyAccountMailSent = "\xf1c1";
    public static readonly string DXYellowArrow = "\xe367";
    public static readonly string DXPurpleArrow = "\xe365";
    public static readonly string DXFilter = "\xec6f";
    public static readonly string DXPerksDiscounts = "\xf4d9";
    public static readonly string DXPerksPremium = "\xf273";
    public static readonly string DXWellnessPod = "\xe3D9";
    public static readonly string DXInboxBell = "\xf2C8";
    public static readonly string DXEquipmentMultiple = "\xEB47";

    public static readonly string DXDayPassCardId = "\xF2F4";

    public static readonly string DXCurrentLocation = "\xf491";

    public static readonly string DXZoomIn = "\xf97C";
    public static readonly string DXZoomOut = "\xf97d";
    public static readonly string DXCloseSearch = "\xf8d2";
    public static readonly string DXCloseTooltip = "\xf8ED";
    public static readonly string DXBirthday = "\xf37d";
    public static readonly string DXDayPassCalendar = "\xf2C6";
    public static readonly string DXKettlebell = "\xF80F";
    public static readonly string PFLogo = "\xF488";
    public static readonly string DXGearBlurred = "\xF9AA";
    public static readonly string DXMap = "\xf2EA";
    public static readonly string DXEtiquetteAgreement = "\xf2F1";
    public static readonly string DXWorldwide = "\xe2ad";
    public static readonly string DXCalendarEmpty = "\xe254";
    public static readonly string DXMapboxLocation = "\xEAA6";
    public static readonly string DXMapboxRoad = "\xEB4D";
    public static readonly string DXClockExpired = "\xf2F3";
    public static readonly string DXPlus = "\xE200";
    public static readonly string DXMinus = "\xE201";
    public static readonly string DXBlackcardOffer = "\xf5ED";
    public static readonly string DXStarFace = "\xfAD3";
    public static readonly string DXStoreOnly = "\xeGG2"; // store
    public static readonly string DXPremiumTouchApps = "\xF4C7";
    public static readonly string DXFilterBtnIcon = "\xE6FF"; // sort
    /// <summary>
    /// Identical to DXFilterBtnIcon on the line above; editing one does not change the other.
    /// </summary>
    public static readonly string DXSort = "\xE6FF"; // sort
    public static readonly string DXGearError = "\xF2AA";

    public static readonly string ExclusivePerks = "\xf5CC";
    public static readonly string BCRecoveryLounge = "\xf793";
    public static readonly string Notebook = "\xf79b";
    public static readonly string Club = "\xf7B7";
    public static readonly string Id = "\xf79c";

    public static readonly string CircleActive = "\xe8C2";
    public static readonly string CircleEmpty = "\xe4AA";

    public static readonly string DxKeyTagImage = "\xECD2";

    public static readonly string NoInboxMessages = "\xf558";
    public static readonly string SwipeDelete = "\xf7f1";

    // PFX stuff
    public static readonly string PFCheckbox = "\xECA4";
    public static readonly string PFCheckboxSelected = "\xECD6";
    public static readonly string PFCheckboxDisabled = "\xE0F0";
    public static readonly string PFArrowUp = "\xE0E1";
    public static readonly string PFArrowDown = "\xE0E2";

    public static readonly string GradientGear = "\xFB62";

    public static readonly string DXHeartEmpty = "\xedbf";
    public static readonly string DXHeartFilled = "\xee34";
    public static readonly string DXMyClub = "\xf729";
    /// <summary>
    /// CheckGreen holds this same character.
    /// </summary>
    public static readonly string DXHomeCheck = "\xF415";
    public static readonly string DXDefaultClubPin = "\xE319";
    /// <summary>
    /// Same character as EquipmentNoEquipment.
    /// </summary>
    public static readonly string DXNone = "\xF763";
    public static readonly string DXPin = "\xE318";
    public static readonly string Chevron = "\xF51F";
    public static readonly string WayToRockPFLogo = "\xF9B4";
    public static readonly string Dots = "\xE257";

    public static readonly string ActivityPlus = "\xEDD0";
    public static readonly string ActivitySearch = "\xF98E";

    public static readonly string CheckGreen = "\xF415";

    public static readonly string FitnessLevelBeginner = "\xE365";
    public static readonly string FitnessLevelIntermediate = "\xE367";
    public static readonly string FitnessLevelAdvanced = "\xE37B";
    /// <summary>
    /// Same character as DXLocation near the top.
    /// </summary>
    public static readonly string FitnessLevelAllLevels = "\xe36B";

    public static readonly string BodyAreaLower = "\xEB83";
    public static readonly string BodyAreaUpper = "\xE419";
    public static readonly string BodyAreaAbsCore = "\xE7F7";
    public static readonly string BodyAreaFullBody = "\xE1B5";
    public static readonly string BodyAreaHeadMindfulness = "\xE795";

    /// <summary>
    /// EquipmentDefault holds this same character.
    /// </summary>
    public static readonly string WorkoutsMachine = "\xe683";

    /// <summary>
    /// PFPlusPill and WorkoutPFPlusPill repeat the characters of DXAppPfPlus and DXWorkoutsPfPlus
    /// as separate literals.
    /// </summary>
    public static readonly string PFPlusPill = "\xF404";
    public static readonly string WorkoutPFPlusPill = "\xF4DA";

    public static readonly string Phone = "\xF3EA";
    public static readonly string Lock = "\xF10C";
    public static readonly string LogoAppleHealth = "\xf621";
    public static readonly string Oops = "\xF2AB";
    public static readonly string RecurringPayment = "\xF520";
    public static readonly string AlertOctagon = "\xEC9C";
    public static readonly string CalendarPlus = "\xe236";
    public static readonly string Education = "\xE95E";

    public static readonly string EquipmentBattleRope = "\xE890";
    public static readonly string EquipmentBike = "\xF22E";
    public static readonly string EquipmentBosuBall = "\xE445";
    public static readonly string EquipmentChair = "\xF0A2";
    public static readonly string EquipmentDumbbell = "\xE48C";
    public static readonly string EquipmentElliptical = "\xE782";
    public static readonly string EquipmentKettlebell = "\xE4E3";
    public static readonly string EquipmentMedicineBall = "\xE88A";
    public static readonly string EquipmentNoEquipment = "\xF763";
    public static readonly string EquipmentMat = "\xE6D8";
    public static readonly string EquipmentResistanceBand = "\xE916";
    /// <summary>
    /// Same character as EquipmentBosuBall.
    /// </summary>
    public static readonly string EquipmentStabilityBall = "\xE445";
    public static readonly string EquipmentStepMill = "\xE7E3";
    public static readonly string EquipmentStrengthMachines = "\xECAA";
    public static readonly string EquipmentTreadmill = "\xF210";
    public static readonly string EquipmentTrx = "\xF970";
    public static readonly string EquipmentDefault = "\xe683";

    public static readonly string Media = "\xE3FD";
    public static readonly string TextOnly = "\xE1AD";

    public static readonly string AllPerksCategory = "\xECA6";
    public static readonly string AllPerksCategorySelected = "\xEC68";

    /// <summary>
    /// \U takes exactly eight hex digits. This value is above U+FFFF, so the string is a surrogate
    /// pair of two UTF-16 chars and its Length is 2, unlike the single-char fields.
    /// </summary>
    public static readonly string CircleArrowRight = "\U000efb48";
    public static readonly string CircleArrowLeft = "\U000efb47";

    public static readonly string CheckmarkLarge = "\xF8E9";

    public static readonly string HybridLightTanning = "\xED3F";
    public static readonly string TotalLightTanning = "\xEED1";

    // Tab bar icon names
    public const string TabHomeUnselected = "tab_home_unselected_icon";
    /// <summary>
    /// These tab names are const, unlike the glyphs, so other assemblies compile the literal in and
    /// must be rebuilt to pick up a change.
    /// </summary>
    public const string TabHomeSelected = "tab_home_selected_icon";
    public const string TabWorkoutsSelected = "tab_workouts_selected_icon";
    public const string TabWorkoutsUnselected = "tab_workouts_unselected_icon";
    public const string TabMyJourneyUnselected = "tab_my_journey_unselected_icon";
    public const string TabMyJourneySelected = "tab_my_journey_selected_icon";

    // Svgs
    public const string DXHeartFit = "Svg/ic_dx_heart_fit.svg";
    /// <summary>
    /// Each path spells out the Svg/ folder in full, so renaming that folder means editing every
    /// entry.
    /// </summary>
    public const string DXHeartHealthy = "Svg/ic_dx_heart_healthy.svg";
    public const string DXSmileStress = "Svg/ic_dx_smile_stress.svg";
    public const string DXUserLifeQuality = "Svg/ic_dx_user_life_quality.svg";
    public const string DXUserMove = "Svg/ic_dx_user_move.svg";
    public const string DXGetStronger = "Svg/ic_dx_target_get_stronger.svg";
    public const string DXDumbbellDigital = "Svg/ic_dx_app_dumbbell_digital.svg";
    public const string DXCheckin = "Svg/ic_dx_pin_check.svg";
    public const string DXAppleHealthActivity = "Svg/ic_dx_apple_health.svg";
    public const string DXNotExistImage = "Svg/no_activity_icon.svg";
    private const string FolderPrefix = "Svg/";

    /// <summary>
    /// Same character as DXArrowLeft; the string itself sets no color.
    /// </summary>
    public static readonly string DXArrowLeftWhite = "\xe0b4";
}
