/*
 * Builds the amenity lists of the member's home club: the classic and Black Card sets, the rows of
 * the member's current set, and the rows a Black Card upgrade would add. Both sets are fetched one
 * after the other for the same club.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial interface IAmenitiesService
{
    /// <summary>
    /// The amenities of the member's home club: those of their membership, and those a Black Card
    /// upgrade adds.
    /// </summary>
    Task<Amenities> GetAmenities(bool reload = false);
}

public partial class AmenitiesService
{
    public async Task<Amenities> GetAmenities(bool reload = false)
    {
        var club = (await _pfxServices.GetHomeClub()).Response;
        // Without a home club, every list is left at its default.
        if (club is null)
            return new Amenities();

        var classic = await GetAmenitiesAsync(club.Id, DigitalExperience.Classic);
        var blackCard = await GetAmenitiesAsync(club.Id, DigitalExperience.BlackCard);
        var isBlackCard = BradeNor.DependencyContainer.Resolve<IUserManager>().CurrentUserDetails?.MembershipInformation?.MembershipType == MembershipType.BlackCard;
        // Only a Black Card membership uses that set; any other or unknown type uses classic.
        var current = isBlackCard ? blackCard : classic;
        // The upgrade rows are the Black Card codes not already current: classic {A, B} and Black
        // Card {A, B, C} give {C}, and a Black Card member gets none.
        return new Amenities
        {
            Classic = classic,
            BlackCard = blackCard,
            CurrentMembership = current.Select(code => Row(code, true)).ToList(),
            PfPlusUpgrade = blackCard.Except(current).Select(code => Row(code, false)).ToList()
        };
    }

    /// <summary>
    /// The code's name is both the label and the icon key; a name without an icon gets null.
    /// </summary>
    BenefitModel Row(string code, bool isActive) =>
        new(GetAmenityName(code), _amenityIcons.GetValueOrDefault(GetAmenityName(code)), code) { Name = GetAmenityName(code), IsActive = isActive };
}
