/*
 * Adds billing calls to PFX and exposes PFX itself as IBffRepository. LoadBffBillingAsync fetches
 * the customer's billing and keeps it, and AddCustomerPayment posts a payment method for a
 * customer.
 */
using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Core
{
    public partial class PFX : IBffRepository
    {
        public BffBilling CurrentBffBilling { get; private set; }

        public async Task<PFXServicesResponse<BffBilling>> LoadBffBillingAsync()
        {
            var response = new PFXServicesResponse<BffBilling>(await _api.GetAsync<BffBilling>("billing/customer"));
            // Only a successful load replaces CurrentBffBilling; a failure leaves the previous
            // value in place.
            if (response.Ok)
                CurrentBffBilling = response.Result;
            return response;
        }

        public IBffRepository BffRepository => this;

        public string GetMappingValue(List<string> source, string value) =>
            source?.FirstOrDefault(entry => string.Equals(entry, value?.Trim(), StringComparison.OrdinalIgnoreCase));

        public bool IsConnected => PFGlobal.IsConnected;

        public async Task<PFXServicesResponse<PfxPaymentMethod>> AddCustomerPayment(string customerGuid, BffPaymentInformation paymentInformation) =>
            new(await _api.PostAsync<PfxPaymentMethod>($"billing/customers/{Uri.EscapeDataString(customerGuid ?? "")}/payment", paymentInformation));
    }
}
