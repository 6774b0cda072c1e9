using LORVINOR.Core;
using LORVINOR.Core.Services;

namespace BradeNor.Debug.Bss.DebugViewModels;

/// <summary>
/// Test double for the billing credit-card screen, used only from debug pages.
/// </summary>
public partial class AddCreditCardViewModelFake : BillingInfo.ViewModels.AddCreditCardViewModel
{
}
