namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// One membership plan a club sells, as the member backend lists them.
    /// </summary>
    public class BffMultipleOffer
    {
        public string Id { get; set; }
        public string OfferName { get; set; }
        public string CLASS { get; set; }
        public string ENDPOINTCLASSNAME { get; set; }
        public DigitalExperience DIGITALEXPERIENCE { get; set; }
        public int EMGOVERRIDE { get; set; }
        public string PERKEVENTID { get; set; }
        public decimal MonthlyFee { get; set; }
        public decimal StartupFee { get; set; }
        public decimal AnnualFee { get; set; }
        public string Commitment { get; set; }
        public OfferHeaderLabel? Label { get; set; }
        public string JoinUrl { get; set; }
        public List<BffSingleBenefit> Benefits { get; set; } = [];
    }

    /// <summary>
    /// One benefit of a plan.
    /// </summary>
    public class BffSingleBenefit
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Sort { get; set; }
        public bool LimitedAccess { get; set; }
    }

    /// <summary>
    /// The mark a plan card carries above its name.
    /// </summary>
    public enum OfferHeaderLabel
    {
        BESTVALUE,
        NOCOMMIT,
        PROMOTIONAL
    }

    /// <summary>
    /// Ids of the benefits a free-month plan card adds a line to.
    /// </summary>
    public static class PFParqID
    {
        public const string BlackCardFinancing = "bc-financing";
        public const string InHomeStudio = "in-home-studio";
        public const string HomeTrial = "home-trial";
    }
}
