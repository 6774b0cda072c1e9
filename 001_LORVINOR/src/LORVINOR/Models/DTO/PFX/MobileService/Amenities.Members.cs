using LORVINOR.Forms.DX.Upgrade.Models;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    public partial class Amenities
    {
        /// <summary>
        /// The amenities of the member's membership, as rows of benefits.
        /// </summary>
        public List<BenefitModel> CurrentMembership { get; set; } = [];

        /// <summary>
        /// The amenities an upgrade brings.
        /// </summary>
        public List<BenefitModel> PfPlusUpgrade { get; set; } = [];

        /// <summary>
        /// Amenities bought on top of a membership (personal training).
        /// </summary>
        public List<FitnessAmenity> ExtraAmenities { get; set; } = [];
    }

    /// <summary>
    /// An amenity of a fitness programme, by its name.
    /// </summary>
    public class FitnessAmenity
    {
        public string Name { get; set; }
    }
}
