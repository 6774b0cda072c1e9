/*
 * Declares amenity operations. It loads localized amenity lists for a membership, either
 * asynchronously by club id or synchronously from Amenities data. It gathers, filters and
 * localizes codes, maps codes to names and icons, and builds BenefitModel lists under replace
 * rules or for a screen, with an optional footnote map and note removal.
 */
using System.Collections.ObjectModel;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.Amenities;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial interface IAmenitiesService
{
    /// <summary>
    /// The screen the amenities are read for, such as "Upgrade".
    /// </summary>
    string Mode { get; set; }

    /// <summary>
    /// The async overload takes a club id string where the sync one takes Amenities data; both
    /// accept a null DigitalExperience.
    /// </summary>
    Task<List<string>> GetAmenitiesForMembershipLocalizedAsync(string pfxClubId, DigitalExperience? digitalExperience);
    List<string> GetAmenitiesForMembershipLocalized(Amenities clubAmenities, DigitalExperience? digitalExperience);

    // All Amenities collected from `Amenities` node
    List<string> GetAllClubAmenitiesCodes(Amenities clubAmenities);

    List<string> RemoveCanadaAmenitiesCodes(List<string> amenitiesCodes, string countryCode);

    List<string> ConvertToLocalizedList(IEnumerable<string> amenities);

    string GetAmenityName(string code);

    string GetAmenityIcon(string code);

    List<AmenityFootnoteItem> LoadLocalisation(string[] keys);

    List<BenefitModel> ConvertToBenefitModels(IEnumerable<string> amenities, AmenitiesReplaceRule[]? amenitiesConfigRules = null, Dictionary<string, int> amenityFootnotes = null, bool removeNotes = false);

    /// <summary>
    /// This overload takes a ScreenToApply and an order type instead of explicit rules; orderType
    /// defaults to Undefined.
    /// </summary>
    List<BenefitModel> ConvertToBenefitModels(IEnumerable<string> amenities, ScreenToApply screenToApply, AmenityOrderType orderType = AmenityOrderType.Undefined, Dictionary<string, int> amenityFootnotes = null, bool removeNotes = false);

    ObservableCollection<string> GetAmenityCodesForMembership(Amenities clubAmenities, DigitalExperience? digitalExperience);

    AmenitiesReplaceRule[] GetAmenitiesReplaceConfig(ScreenToApply screenToApply);
}
