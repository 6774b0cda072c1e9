/*
 * Implements PFX's billing calls as thin wrappers over ApiClient that turn each raw response into
 * a PFXServicesResponse. It also builds PFXServices lazily and shares the membership cache list
 * with it. The invoice and overdue calls go through OffMain, so finishing them does not depend on
 * the main thread; the other calls run wherever they are awaited. Payment bodies are anonymous
 * objects whose property names become the request fields.
 */
using LORVINOR.Forms;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        PFXServices _services;

        /// <summary>
        /// Created on first use and then kept. It receives the same CachedBffMemberhipInfo list
        /// instance, so whatever MembershipService stores is visible through this property.
        /// </summary>
        public PFXServices Services => _services ??= new PFXServices(_api, CachedBffMemberhipInfo);

        public List<BffMemberhipInfo> CachedBffMemberhipInfo { get; } = new();

        /// <summary>
        /// The billing page waits for the invoices and the overdue payments on the main thread
        /// (Task.WaitAll), so those calls run off it.
        /// </summary>
        static Task<PFXResponse<T>> OffMain<T>(Func<Task<PFXResponse<T>>> call) => Task.Run(call);

        public async Task<PFXServicesResponse<List<PfxInvoiceDetails>>> GetNextInvoiceAsync() =>
            new(await OffMain(() => _api.GetAsync<List<PfxInvoiceDetails>>("billing/invoices")).ConfigureAwait(false));

        public async Task<PFXServicesResponse<List<PfxInvoice>>> GetDueNextInvoiceAsync() =>
            new(await OffMain(() => _api.GetAsync<List<PfxInvoice>>("billing/next-invoice")).ConfigureAwait(false));

        public async Task<PFXServicesResponse<PfxOverduePayments>> GetOverduePaymentsAsync() =>
            new(await OffMain(() => _api.GetAsync<PfxOverduePayments>("billing/overdue")).ConfigureAwait(false));

        public async Task<PFXServicesResponse<PfxPaymentMethodsResponse>> GetPaymentMethodsAsync() =>
            new(await _api.GetAsync<PfxPaymentMethodsResponse>("billing/payment-methods"));

        public async Task<PFXServicesResponse<PfxPaymentSchedule>> GetPaymentScheduleAsync(string membershipId) =>
            new(await _api.GetAsync<PfxPaymentSchedule>("billing/schedule"));

        public async Task<PFXServicesResponse<PfxPaymentMethod>> AddPaymentMethodAsync(string slotId, PaymentPayload payload, string routingNumber) =>
            new(await _api.PostAsync<PfxPaymentMethod>("billing/payment-methods", new
            {
                slot = slotId, payload.type, cardNumber = payload.type == "Card" ? payload.accountNumber : null,
                payload.expirationMonth, payload.expirationYear, payload.firstName, payload.lastName,
                routingNumber, accountNumber = payload.type == "Bank" ? payload.accountNumber : null
            }));

        public async Task<PFXServicesResponse<PfxPaymentMethod>> SetRecurringPaymentMethodAsync(string paymentMethodId) =>
            new(await _api.PostAsync<PfxPaymentMethod>($"billing/payment-methods/{Uri.EscapeDataString(paymentMethodId)}/recurring", new { }));

        public async Task<PFXServicesResponse<PfxPaymentResponse>> MakePaymentAsync(decimal amount, PaymentPayload card) =>
            new(await _api.PostAsync<PfxPaymentResponse>("billing/payments", new
            {
                amount, cardNumber = card?.accountNumber, card?.expirationMonth, card?.expirationYear
            }));

        public async Task<PFXServicesResponse<string>> DownloadBillingHistoryAsync(DateOnly from, DateOnly to, bool membershipPaymentsOnly) =>
            new(await _api.GetAsync<string>($"billing/history/download?from={from:yyyy-MM-dd}&to={to:yyyy-MM-dd}&membershipOnly={membershipPaymentsOnly}"));
    }

    /// <summary>
    /// The member backend's services by their subject.
    /// </summary>
    public partial class PFXServices(ApiClient api, List<BffMemberhipInfo> membershipCache)
    {
        public MembershipService Membership { get; } = new(api, membershipCache);

        public BillingService Billing { get; } = new(api);

        public class MembershipService(ApiClient api, List<BffMemberhipInfo> membershipCache)
        {
            /// <summary>
            /// The member's membership: since when they are a member, and their memberships, which it keeps.
            /// </summary>
            public async Task<PFXServicesResponse<PfxMembershipInfo>> GetMemberShipInfo()
            {
                var response = new PFXServicesResponse<PfxMembershipInfo>(await api.GetAsync<PfxMembershipInfo>("billing/membership"));
                // Only a successful answer that carries a memberships list replaces the cache;
                // failures and answers without the list keep the previous entries.
                if (response.IsSuccess && response.PFXResponseContent?.Memberships is { } memberships)
                {
                    // Clearing before AddRange keeps the shared list a copy of the latest answer
                    // instead of letting it grow with repeats.
                    membershipCache.Clear();
                    membershipCache.AddRange(memberships);
                }
                return response;
            }
        }

        public class BillingService(ApiClient api)
        {
            /// <summary>
            /// Everything billed and paid, newest first.
            /// </summary>
            public async Task<PFXServicesResponse<List<BillingHistoryModel>>> GetBillHistory() =>
                new(await api.GetAsync<List<BillingHistoryModel>>("billing/history"));
        }
    }
}
