/*
 * Defines the amenity code strings and returns, for a club, which amenity codes to display. The
 * AmenitiesService constructor fills lookup tables of amenity descriptions and icon names keyed by
 * display text, plus a footnote symbol list and one replacement rule. GetAmenitiesAsync reads none
 * of these; it only uses the club data to choose between a classic list and a Black Card list of
 * codes. AmenityFootnoteItem pairs two index strings with a footnote message and cannot be changed
 * after construction.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Models.Amenities;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

/// <summary>
/// Codes are matched by their string values, which don't always follow the field names:
/// BCSprayTanning is "BCIndoorTanning" and ExclusivePerks is "BCExPerks". All members except
/// BCHLTanning and BCTLTanning are static fields that can be reassigned at run time; those two are
/// compile-time constants.
/// </summary>
public static class AmenityCode
{
    public static string ClassicAccess = "ClsAccess";
    public static string MobileApp = "MobileApp";
    public static string FreeICFT = "FreeICFT";
    public static string BCGuest = "BCGuest";
    public static string BCRecip = "BCRecip";
    public static string BCTanning = "BCTanning";
    public const string BCHLTanning = "BCHLTanning";
    public const string BCTLTanning = "BCTLTanning";
    public static string BCMassageChairs = "BCMassageChairs";
    public static string BCHydro = "BCHydro";
    public static string UpgradeToBC_BCHydro = "UpgradeToBC_BCHydro";
    public static string BCTotalBodyEnhancement = "BCTotalBodyEnhancement";
    public static string UpgradeToBC_BCTotalBodyEnhancement = "UpgradeToBC_BCTotalBodyEnhancement";
    public static string BCHalfPriceCoolerDrinks = "BCHalfPriceCoolerDrinks";
    public static string UpgradeToBC_BCHalfPriceCoolerDrinks = "UpgradeToBC_BCHalfPriceCoolerDrinks";
    public static string BCFreeHairCuts = "BCFreeHairCuts";
    public static string BCFreeMusicApp = "BCFreeMusicApp";
    public static string BCVirtualFT = "BCVirtualFT";
    public static string BCReebok = "BCReebok";
    public static string PFPlusVisit = "PFPlusVisit";
    public static string PFPlusDigitalWorkOuts = "PFPlusDigitalWorkOuts";
    public static string BCiFit = "BCiFit";
    public static string BCWeeklyPrivateSprayTanning = "WkPrivateTanning";
    public static string BCInterval = "IntervalTraining";
    public static string BCPremiumConsole = "BCPremiumConsole";
    public static string ClassicTShirt = "ClassicTShirt";
    public static string ClassicWifi = "ClassicWifi";
    public static string ClassicTraining = "ClassicTraining";
    public static string BCWifi = "BCWifi";
    public static string BlackScreen_Wifi = "BlackScreen_Wifi";
    public static string BCBlackCardKeyTag = "BCBlackCardKeyTag";
    public static string BCBlackCardTshirt = "BCBlackCardTshirt";
    public static string BCSprayTanning = "BCIndoorTanning";
    public static string BCFitnessTraining = "BCFitnessTraining";
    public static string ExclusiveWorkouts = "ExWorkouts";
    public static string ExperiencedTrainers = "ExperiencedTrainers";
    public static string MotivatingSeries = "MotivatingSeries";
    public static string WCPerks = "WCPerks";
    public static string BCPremPerks = "BCPremiumPerks";
    public static string BCWellPod = "WellPod";
    public static string BCRecoveryLounge = "BCRecoveryLounge";
    public static string UseOfWellPod = "WellPodUse";
    public static string UpgradeToBC_BCWellPod = "UpgradeToBC_WellPod";
    public static string HaircutAndBeardTrimming = "BCGroomingLounge";
    public static string ExclusivePerks = "BCExPerks";
    public static string MotivatingPrograms = "BCMotivatingPrograms";
}

public partial class AmenityFootnoteItem
{
    public string StandartIndex { get; private set; }
    public string AlternateIndex { get; private set; }
    public string FootnoteMessage { get; private set; }

    /// <summary>
    /// Stores the three values as given, with no checks for null or empty strings. The private
    /// setters leave the constructor as the only place they are set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmenityFootnoteItem(string standartIndex, string alternateIndex, string footnoteMessage)
    {
        this.StandartIndex = standartIndex;
        this.AlternateIndex = alternateIndex;
        this.FootnoteMessage = footnoteMessage;
    }
}

public partial class AmenitiesService : IAmenitiesService
{
    public string Mode { get; set; }

    private static readonly string DefaultAmenityIcon;
    private readonly IPFX _pfxServices;
    private readonly ILocalizationResourceManager _localization;
    private readonly Dictionary<string, string> _amenityIcons;
    private readonly Dictionary<string, string> _amenityDescriptions;
    /// <summary>
    /// Holds 24 symbols in a fixed order. The constructor assigns an array with the same symbols
    /// again, replacing this initial one.
    /// </summary>
    private readonly string[] footnotesSymbols = new string[] { "•", "†", "✢", "❖", "●", "‡", "✡", "○", "✩", "✣", "■", "§", "✯", "◇", "✪", "✤", "▲", "¶", "✰", "◈", "✫", "✥", "▼", "♯" };
    /// <summary>
    /// Maps a replacement type to a predicate over the codes collected so far and the rule being
    /// applied.
    /// </summary>
    private readonly Dictionary<AmenitiesReplacementType, Func<IEnumerable<string>, AmenitiesReplaceRule, bool>> _replacementRules;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AmenitiesService(IPFX pfxServices, ILocalizationResourceManager localization)
    {
        this._pfxServices = pfxServices;
        this._localization = localization;

        // Descriptions are keyed by display name. The default string comparer is ordinal and
        // case-sensitive, so a lookup key must match character for character. One value embeds a
        // [PFIcon]BCGuestPass[/PFIcon] tag inside its text.
        _amenityDescriptions = new Dictionary<string, string>
        {
            { "Classic Access", "Enjoy 24/7 access to the club." },
            { "Blue Card Guest", "Bring a friend with [PFIcon]BCGuestPass[/PFIcon]" },
            { "Reebok Classes", "Participate in up to 3 classes per month with Reebok" },
            { "Spray Tanning", "Receive 2 free spray tans each month." },
            { "Free Hair Cuts", "Receive 20% off your haircut & use the  Groomiing Lounge" },
            { "Hydrotherapy", "Hydrotherapy - 3 free treatments each month." },
            { "Interval Training", "Our Interval Training class uses short bursts of intense aerobic exercise!" },
            { "Total Body Enhancement", "Receive 1 free TBE session per month" },
            { "Massage Chairs", "Relax with 2 free 20min massage chair sessions each month" },
            { "Virtual Fitness Trainer", "Get guided, hi-res tutorials" },
            { "WellPod", "Use priority of the WellPod" },
            { "iFit", "You will gain access to iFitâ€™s On-Demand Workout Library and the chance to see how easy it is to connect your Wireless equipment to your iFit library." },
            { "Black Card Towel", "Upgrade your workout with a BCT" },
            { "Premium Wi-Fi", "Unlock Premium Wi-Fi for faster connection speeds & premium streaming" },
            { "Water Cooler", "Hydrate with half price cooler drinks at our \"Blue Room” cooler bar" },
            { "Blue Room Premium Console", "Enjoy 15 max minutes on the BRPC for unlimited visits" },
            { "Welcome Waves", "Bring a guest in any month and get 50% off any service through your referral link" },
            { "Black Card Tanning", "Unlimited UNLIMITED on the tanning beds" },
            { "Private MCs", "Get 30 Massage Chair sessions or 12 per month if already a member" },
            { "Private Total Body Enhancement Sessions ", "Get 4 extra sessions in addition to your 1 free session in the club each month." },
            { "Nuscle® TLT", "Triple Lift Tanning (TLT) is a unique blend of long-wavelengths (UVA) and slightly shorter wavelengths (UVB), tanning you from three different angles" },
            { "Nuscle® HLT", "Hydro Lift Tanning (HLT) is a unique blend of long-wavelengths (UVA) and slightly shorter wavelengths (UVB), tanning you from three different angles" },
            { "Black Card HydroMassage", "4 free treatments per month, plus all future visits will be free" },
            { "Black Card Guest", "Bring two friends to the Blue Room regardless of what account type they have" }
        };
        // Icon names are keyed by benefit text, and many texts share one icon. For example, four
        // haircut wordings all map to PFIconHaircut and several tanning wordings map to
        // PFIconTanning, while two tanning entries use TanningOpen and TanningConcealed.
        _amenityIcons = new Dictionary<string, string>
        {
            { "Access 24/7", "PFIcon24Access" },
            { "Guest Passes", "PFIconGuestPass" },
            { "Discounted training - Reebok Classes", "PFIconReebok" },
            { "Access to the Black Card Guest Room","PFIconUpgrade" },
            { "Greet the day with refreshing HydroSplash", "PFIconHydro" },
            { "Half Price cooler drinks (Pepsi products)", "PFIconWater" },
            { "Iced Cold Brewed Orange/H2O", "PFIconWater" },
            { "Enjoy the Black Card Only Towel", "PFIconTowel" },
            { "20% off your haircut & use the Groomiing Lounge", "PFIconHaircut" },
            { "Get 20% off your haircut", "PFIconHaircut" },
            { "Received 20% off your haircut", "PFIconHaircut" },
            { "Receive a free haircut once you sign up", "PFIconHaircut" },
            { "UNLIMITED on the tanning beds", "PFIconTanning" },
            { "Unlimited UNLIMITED fully enclosed full body-angled TLT tanning ", "PFIconTanning" },
            { "Unlimited UNLIMITED fully enclosed full body-angled HLT tanning" ,"PFIconTanning" },
            { "Unlimited UNLIMITED on the tanning beds","PFIconTanning" },
            { "Unlimited Visits to Tanning","PFIconTanning" },
            { "BCTanning", "PFIconTanning" },
            { "Free Tanning (unavailable for guests)", "PFIconTanning" },
            { "Free Tanning - Advanced Bronzing (Low UVB)", "TanningOpen" },
            { "Free Tanning - Premium Tanning (High UVB)", "TanningConcealed" },
            { "Fresh faster connection speeds & Premium streaming", "PFIconPremiumWiFi" },
            { "Unlimited Team Blue Streaming", "PFIconPremiumWiFi" },
            { "15 min max on the Blue Room Premium Console","PFIconPremiumConsole" },
            { "PFİconPremiumConsole00000","PFIconPremiumConsole" },
            { "Welcome Waves – bring a guest in any month and get 50% off that month’s dues","PFIconWelcomeWaves" },
            { "30 minutes can be used anytime during the month.", "PFIconVisits" },
            { "20 Massage Chair Visits each month to use anytime, and session length can be 10 or 20 minutes","PFIconMassageChair" },
            { "Up to 3 visits per week","PFIconVisits" },
            { "Private Massage Chairs","PFIconPrivateMassageChair" },
            { "Private Total Body Enhancement","PFIconBicepCurl" },
            { "TLT","PFIconTanHeart" },
            { "HLT","PFIconTanHeart" },
            { "Free Hydro - 3 full-body treatments every month","PFIconHydro" },
            { "Get 4 Private Hydromassage a month","PFIconPrivateHydro" },
            { "Bring two friends to the Blue Room regardless of what account type they have OR provide a gift of membership","PFIconGuestPass" },
            { "Access Mobile App","PFIcon24Access" },
            { "Free Visit to Blue Room", "PFIcon24Access" },
            { "Free Online Workout Program", "PFIconWorkout" },
            { "Discount on your dues or services", "PFIconDollars" },
            { "Bring a TOTALLY FREE guest anytime", "PFIconBCGuestPass" },
            { "3 Free Reebok Classes per month to learn new routines", "PFIconReebok" },
            { "Virtual Fitness Trainer at Home", "PFIconTrainer" },
            { "Use priority of the WellPod for a total body renewal", "PFIconWellPod" },
            { "Online Workout Library", "PFIcon24Access" },
            { "Unique Training and Fitness Plan", "PFIcon24Access" },
            { "Access to Exclusive Perks", "PFIconExclusivePerks" },
            { "Get pumped with Motivating Videos", "PFIconWellPod" },
            { "Gain Access to Exclusive iFit Workouts", "PFIconDigitalWorkout" }

        };
        // A readonly field may still be assigned in the constructor. This replaces the
        // initializer's array with one holding the same 24 symbols.
        footnotesSymbols = new[] { "•", "†", "✢", "❖", "●", "‡", "✡", "○", "✩", "✣", "■", "§", "✯", "◇", "✪", "✤", "▲", "¶", "✰", "◈", "✫", "✥", "▼", "♯" };
        // The only registered rule, for Group, returns true when the accumulated codes already
        // include "BCGroomingLounge"; it ignores its rule argument. Types without an entry have no
        // rule in this table.
        _replacementRules = new Dictionary<AmenitiesReplacementType, Func<IEnumerable<string>, AmenitiesReplaceRule, bool>>
        {
            { AmenitiesReplacementType.Group, (accumulator, rule) => accumulator.Contains(AmenityCode.HaircutAndBeardTrimming) }
        };
    }


    public async Task<List<string>> GetAmenitiesAsync(string pfxClubId, DigitalExperience? digitalExperience = null)
    {
        // The club is fetched on every call, and its Black Card flag is the only value read from
        // it.
        var pfxClub = await _pfxServices.ClubsService.GetExtendedClubById(pfxClubId);
        // Default list of four classic codes, returned for a null or non-Black Card experience.
        var amenities = new[] { AmenityCode.ClassicTraining, AmenityCode.FreeICFT, AmenityCode.ClassicAccess, AmenityCode.ClassicWifi };

        // Both conditions must hold, and a null IsBlackCardClubRequest counts as false. For
        // example, BlackCard with a null flag returns "ClassicTraining", "FreeICFT", "ClsAccess",
        // "ClassicWifi".
        if (digitalExperience == DigitalExperience.BlackCard && pfxClub.IsBlackCardClubRequest.GetValueOrDefault(false))
        {
            // These sixteen Black Card codes replace the classic list entirely; no classic code is
            // kept.
            amenities = new[]
            {
                AmenityCode.BCPremPerks, AmenityCode.BCFitnessTraining, AmenityCode.BCInterval, AmenityCode.BCWifi,
                AmenityCode.BCiFit, AmenityCode.BCReebok, AmenityCode.BCVirtualFT, AmenityCode.ExclusiveWorkouts,
                AmenityCode.ExclusivePerks, AmenityCode.MotivatingPrograms, AmenityCode.MotivatingSeries,
                AmenityCode.BCPremiumConsole, AmenityCode.BCBlackCardKeyTag, AmenityCode.BCBlackCardTshirt,
                AmenityCode.PFPlusVisit, AmenityCode.PFPlusDigitalWorkOuts
            };
        }

        // A new list is built on each call, so a caller may modify it without affecting later
        // results. The entries are codes, not display text.
        return amenities.ToList();
    }
}
