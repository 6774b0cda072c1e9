using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The member's billing as last read by LoadBffBillingAsync.
        /// </summary>
        BffBilling CurrentBffBilling { get; }

        /// <summary>
        /// Reads the ways the member's club takes payments and the contact details billed.
        /// </summary>
        Task<PFXServicesResponse<BffBilling>> LoadBffBillingAsync();

        IBffRepository BffRepository { get; }

        /// <summary>
        /// The entry of the source that the shown value stands for, as the backend takes it.
        /// </summary>
        string GetMappingValue(List<string> source, string value);

        bool IsConnected { get; }
    }

    /// <summary>
    /// The billing service's customer records.
    /// </summary>
    public interface IBffRepository
    {
        /// <summary>
        /// Puts the card or bank account on file as the customer's payment method, in place of the one
        /// charged for the membership.
        /// </summary>
        Task<PFXServicesResponse<PfxPaymentMethod>> AddCustomerPayment(string customerGuid, BffPaymentInformation paymentInformation);
    }
}
