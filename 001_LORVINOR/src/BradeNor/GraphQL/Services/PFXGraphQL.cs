using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.BillingInfo.Models;

namespace BradeNor.GraphQL.Services
{
    /// <summary>
    /// The member backend's clients by their service.
    /// </summary>
    public class PFXGraphQL
    {
        public static PFXGraphQL Instance { get; } = new();

        public Task<CdeServiceClient> GetCdeServiceClient(FormsApp app) =>
            Task.FromResult(new CdeServiceClient(MauiProgram.Services.GetRequiredService<IPFX>()));
    }

    /// <summary>
    /// The payment service: what a payment into a slot may be.
    /// </summary>
    public class CdeServiceClient(IPFX pfx)
    {
        /// <summary>
        /// The payment's document: its payment part knows the balance a payment may not go over.
        /// </summary>
        public async Task<DXDocumentViewModel> GetNativePaymentMetadata(string slotId, object owner, bool isOverdueFlow)
        {
            var overdue = await pfx.GetOverduePaymentsAsync();
            return new DXDocumentViewModel(new Document { Id = slotId }) { SleevePayment = new MakeAPaymentPaymentViewModel(overdue.Data?.OverallTotal ?? 0) };
        }
    }
}
