namespace LORVINOR.Forms
{
    /// <summary>
    /// A club's street address, as the member backend sends it.
    /// </summary>
    public class ClubAddress
    {
        public string Line1 { get; set; }

        public string City { get; set; }

        public string StateCode { get; set; }

        public string PostalCode { get; set; }

        public string CountryCode { get; set; }
    }
}
