using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The member's invoices and the validation status of their membership.
        /// </summary>
        Task<PFXServicesResponse<List<PfxInvoiceDetails>>> GetNextInvoiceAsync();

        /// <summary>
        /// The next bill: its amount and due date.
        /// </summary>
        Task<PFXServicesResponse<List<PfxInvoice>>> GetDueNextInvoiceAsync();

        /// <summary>
        /// What the member owes on invoices left open.
        /// </summary>
        Task<PFXServicesResponse<PfxOverduePayments>> GetOverduePaymentsAsync();

        /// <summary>
        /// The payment methods on file: the recurring one, the backup and the prepaid one.
        /// </summary>
        Task<PFXServicesResponse<PfxPaymentMethodsResponse>> GetPaymentMethodsAsync();

        Task<PFXServicesResponse<PfxPaymentSchedule>> GetPaymentScheduleAsync(string membershipId);

        /// <summary>
        /// Puts a card or bank account on file in the slot; it replaces the method there.
        /// </summary>
        Task<PFXServicesResponse<PfxPaymentMethod>> AddPaymentMethodAsync(string slotId, PaymentPayload payload, string routingNumber);

        /// <summary>
        /// Makes the method the recurring one; the recurring one before it becomes the backup.
        /// </summary>
        Task<PFXServicesResponse<PfxPaymentMethod>> SetRecurringPaymentMethodAsync(string paymentMethodId);

        /// <summary>
        /// Pays the amount off the balance with the card, or with the recurring method when no card is given.
        /// </summary>
        Task<PFXServicesResponse<PfxPaymentResponse>> MakePaymentAsync(decimal amount, PaymentPayload card);

        /// <summary>
        /// The payment history of the days in the range as a CSV file's text.
        /// </summary>
        Task<PFXServicesResponse<string>> DownloadBillingHistoryAsync(DateOnly from, DateOnly to, bool membershipPaymentsOnly);

        /// <summary>
        /// The member's memberships as the billing service last answered them.
        /// </summary>
        List<BffMemberhipInfo> CachedBffMemberhipInfo { get; }

        /// <summary>
        /// The backend's services by their subject.
        /// </summary>
        PFXServices Services { get; }
    }
}
