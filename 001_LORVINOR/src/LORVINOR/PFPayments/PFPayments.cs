namespace LORVINOR.PFPayments.Services
{
    /// <summary>
    /// The payments the upgrade's pages make.
    /// </summary>
    public interface IPaymentServices
    {
    }
}

namespace LORVINOR.PFPayments.Models
{
    /// <summary>
    /// The membership agreement of a country: its code and its name.
    /// </summary>
    public record CountryAgreement(string CountryCode, string Name);
}
