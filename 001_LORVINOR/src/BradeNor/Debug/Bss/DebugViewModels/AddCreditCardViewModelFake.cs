using LORVINOR.Core;
using LORVINOR.Core.Billing;
using LORVINOR.Core.RestApi;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.BillingInfo;

namespace BradeNor.Debug.Bss.DebugViewModels;

/// <summary>
/// Test double for the billing credit-card screen, used only from debug pages.
/// </summary>
public class AddCreditCardViewModelFake : BillingInfo.ViewModels.AddCreditCardViewModel
{
}
