using LORVINOR.Core;
using LORVINOR.Core.Services;

namespace BradeNor.Debug.Bss.DebugViewModels;

/// <summary>
/// Test double for the billing bank-account screen, used only from debug pages.
/// </summary>
public partial class AddBankAccountViewModelFake : BillingInfo.ViewModels.AddBankAccountViewModel
{
}
