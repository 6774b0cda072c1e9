/*
 * A debug payment view model whose payment call returns the fake payment service's result for the
 * given payment, replacing the base class's behaviour.
 */
using BradeNor.Features.Bss.Services;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;
using System.Runtime.CompilerServices;

namespace BradeNor.Debug.Bss.DebugViewModels;

public partial class MakeAPaymentViewModelFake : BradeNor.BillingInfo.ViewModels.MakeAPaymentViewModel
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override async Task<PFXServicesResponse<PfxPaymentResponse>> GetPaymentResult(BffPayment bffPayment)
    {
        return await BssPaymentService.Instance.PaymentFake(bffPayment);
    }
}
