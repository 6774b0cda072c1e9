namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A product a membership offer sells.
    /// </summary>
    public class BffSingleOffer
    {
        public string ProductId { get; set; }

        public bool IsBlackCardOffer { get; set; }
    }

    /// <summary>
    /// The membership offered: its products and its amenities.
    /// </summary>
    public class MembershipOffer
    {
        public List<BffSingleOffer> ProductOfferings { get; set; } = [];

        public List<OfferAmenity> Amenity { get; set; } = [];
    }

    /// <summary>
    /// An amenity of an offer: its footnote's number, or the partner programme it comes with.
    /// </summary>
    public class OfferAmenity
    {
        public ulong? FootnoteIndex { get; set; }

        public string FriendlyName { get; set; }

        public List<AmenityRelationship> AmenityRelationship { get; set; } = [];
    }

    public class AmenityRelationship
    {
        public PartnerProgram PartnerProgram { get; set; }
    }

    public class PartnerProgram
    {
        public ulong? PartnerProgramId { get; set; }
    }
}
