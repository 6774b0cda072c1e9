using System.Collections.ObjectModel;
using System.Reflection;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.Amenities;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class AmenitiesService
{
    /// <summary>
    /// The name each amenity code stands under in <see cref="AmenityCode"/>; its texts are keyed by that name.
    /// </summary>
    static readonly Dictionary<string, string> CodeNames = typeof(AmenityCode).GetFields(BindingFlags.Public | BindingFlags.Static)
        .GroupBy(f => (string)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name);

    /// <summary>
    /// Amenities that clubs in Canada do not offer.
    /// </summary>
    static readonly string[] NotInCanada = [AmenityCode.BCTanning, AmenityCode.BCHLTanning, AmenityCode.BCTLTanning, AmenityCode.BCSprayTanning];

    public async Task<List<string>> GetAmenitiesForMembershipLocalizedAsync(string pfxClubId, DigitalExperience? digitalExperience) =>
        ConvertToLocalizedList(await GetAmenitiesAsync(pfxClubId, digitalExperience));

    public List<string> GetAmenitiesForMembershipLocalized(Amenities clubAmenities, DigitalExperience? digitalExperience) =>
        ConvertToLocalizedList(GetAmenityCodesForMembership(clubAmenities, digitalExperience));

    public List<string> GetAllClubAmenitiesCodes(Amenities clubAmenities) =>
        clubAmenities.Classic.Concat(clubAmenities.BlackCard).Distinct().ToList();

    public List<string> RemoveCanadaAmenitiesCodes(List<string> amenitiesCodes, string countryCode) =>
        countryCode == "CA" ? amenitiesCodes.Except(NotInCanada).ToList() : amenitiesCodes;

    public List<string> ConvertToLocalizedList(IEnumerable<string> amenities) => amenities.Select(GetAmenityName).ToList();

    /// <summary>
    /// The amenity's text in the member's language; the code itself for an amenity the app does not know.
    /// </summary>
    public string GetAmenityName(string code) =>
        CodeNames.TryGetValue(code, out var name) ? _localization.GetString($"Amenity_{name}_Text") : code;

    public string GetAmenityIcon(string code) => _amenityIcons.GetValueOrDefault(GetAmenityName(code), DefaultAmenityIcon);

    /// <summary>
    /// The footnotes of the keys, each marked with the next symbol.
    /// </summary>
    public List<AmenityFootnoteItem> LoadLocalisation(string[] keys) =>
        keys.Select((key, i) => new AmenityFootnoteItem(footnotesSymbols[i % footnotesSymbols.Length], (i + 1).ToString(), _localization.GetString(key))).ToList();

    /// <summary>
    /// One benefit per amenity; a rule whose condition the amenities meet puts its replacement in the
    /// place of the amenities it names. Footnote marks follow the names unless notes are removed.
    /// </summary>
    public List<BenefitModel> ConvertToBenefitModels(IEnumerable<string> amenities, AmenitiesReplaceRule[]? amenitiesConfigRules = null, Dictionary<string, int> amenityFootnotes = null, bool removeNotes = false)
    {
        var codes = amenities.ToList();
        foreach (var rule in amenitiesConfigRules ?? [])
        {
            if (!_replacementRules.TryGetValue(rule.Type, out var applies) || !applies(codes, rule))
                continue;
            var at = codes.FindIndex(rule.Codes.Contains);
            codes.RemoveAll(rule.Codes.Contains);
            codes.Insert(Math.Max(at, 0), rule.Replacement);
        }

        return codes.Select(code =>
        {
            var name = GetAmenityName(code);
            if (!removeNotes && amenityFootnotes?.TryGetValue(code, out var note) == true)
                name += footnotesSymbols[note % footnotesSymbols.Length];
            return new BenefitModel(name, GetAmenityIcon(code), code, _amenityDescriptions.GetValueOrDefault(name));
        }).ToList();
    }

    public List<BenefitModel> ConvertToBenefitModels(IEnumerable<string> amenities, ScreenToApply screenToApply, AmenityOrderType orderType = AmenityOrderType.Undefined, Dictionary<string, int> amenityFootnotes = null, bool removeNotes = false)
    {
        var models = ConvertToBenefitModels(amenities, GetAmenitiesReplaceConfig(screenToApply), amenityFootnotes, removeNotes);
        return orderType == AmenityOrderType.Alphabetical ? models.OrderBy(m => m.Code).ToList() : models;
    }

    public ObservableCollection<string> GetAmenityCodesForMembership(Amenities clubAmenities, DigitalExperience? digitalExperience) =>
        new(digitalExperience == DigitalExperience.BlackCard ? clubAmenities.BlackCard : clubAmenities.Classic);

    /// <summary>
    /// No screen replaces amenities yet.
    /// </summary>
    public AmenitiesReplaceRule[] GetAmenitiesReplaceConfig(ScreenToApply screenToApply) => [];
}
