using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace BradeNor.Features.Bss.Services
{
    /// <summary>
    /// Payments the billing debug page makes: its card data service's answer stands for the billing service's.
    /// </summary>
    public class BssPaymentService
    {
        public static BssPaymentService Instance { get; } = new();

        /// <summary>
        /// The answer set on the payment's card data service, its error told as the billing service tells one; the
        /// backend's answer when none is set.
        /// </summary>
        public async Task<PFXServicesResponse<PfxPaymentResponse>> PaymentFake(BffPayment payment)
        {
            if (payment.CdeService?.CdeResponse is not PFXServicesResponse<PfxPaymentResponse> answer)
                return await DependencyContainer.Resolve<IPFX>().MakePaymentAsync(payment.Amount, payment.Card);
            return answer.Content is PfxPaymentResponseError error
                ? new PFXServicesResponse<PfxPaymentResponse>
                {
                    StatusCode = answer.StatusCode,
                    Status = answer.Status,
                    Content = error,
                    Error = new PFXServiceError { ErrorCode = error.Code, Message = error.Message }
                }
                : answer;
        }
    }
}
