using LORVINOR.Core;
using BradeNor.BillingInfo;

namespace BradeNor.Debug.Bss.DebugViewModels;

public partial class MakeAPaymentViewModelFake
{
    /// <summary>
    /// A payment of the member's balance with the app's services and no card of theirs on file.
    /// </summary>
    public MakeAPaymentViewModelFake()
        : base(DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IFeatureAvailability>(), DependencyContainer.Resolve<IDialogService>(),
            DependencyContainer.Resolve<IOverdueBalanceManager>(), null, (_, _) => { })
    {
    }
}

public partial class AddCreditCardViewModelFake
{
    /// <summary>
    /// A card added as the recurring payment method, with the app's services.
    /// </summary>
    public AddCreditCardViewModelFake() : base(PaymentSlot.Recurring, () => { }, DependencyContainer.Resolve<IPFX>())
    {
    }

    /// <summary>
    /// The card type the debug page adds, and the card data service it makes the answer up on.
    /// </summary>
    public CreditCardType CardType { get; set; }

    public Features.Bss.Models.PFX.CdeService CdeServices { get; set; }
}

public partial class AddBankAccountViewModelFake
{
    public AddBankAccountViewModelFake() : base(PaymentSlot.Recurring, () => { }, DependencyContainer.Resolve<IPFX>())
    {
    }
}
