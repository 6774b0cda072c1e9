namespace LORVINOR.Models.DTO.PFX.CdeService
{
    public enum PaymentMethodType
    {
        Unknown,
        Card,
        Bank
    }

    /// <summary>
    /// What kind of payment method a member has in a slot.
    /// </summary>
    public enum PaymentMethod
    {
        None,
        BankAccount,
        Card,
        InRoutePayment
    }

    /// <summary>
    /// A card or bank account on file, as the member backend sends it; only the last digits of its number.
    /// </summary>
    public class PfxPaymentMethod
    {
        public string Id { get; set; }

        public string Slot { get; set; }

        public PaymentMethodType PaymentMethodType { get; set; }

        public bool IsRecurring { get; set; }

        public string Status { get; set; }

        public PfxCreditCardInfo CreditCard { get; set; }

        public PfxBankAccountInfo BankAccount { get; set; }
    }

    public class PfxCreditCardInfo
    {
        public string CardType { get; set; }

        public string LastFour { get; set; }

        public string ExpirationMonth { get; set; }

        public string ExpirationYear { get; set; }
    }

    public class PfxBankAccountInfo
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumberTail { get; set; }
    }

    /// <summary>
    /// The payment methods on file by their role.
    /// </summary>
    public class PfxPaymentMethodsResponse
    {
        public PfxPaymentMethod Recurring { get; set; }

        public PfxPaymentMethod Backup { get; set; }

        public PfxPaymentMethod Prepaid { get; set; }
    }

    public enum MembershipPlanType
    {
        Monthly,
        ReimbursePlan,
        MasterPrepayPlus,
        MasterPrepayPlusBilling,
        AddOnPrepay
    }

    /// <summary>
    /// The state of the member's billing: their plan and whether a draft is pending.
    /// </summary>
    public class PfxValidationStatus
    {
        public MembershipPlanType? MembershipPlanType { get; set; }

        public bool? PendingDraft { get; set; }
    }

    /// <summary>
    /// A payment the backend took: the amount as charged and its confirmation number.
    /// </summary>
    public class PfxPaymentResponse
    {
        public string Amount { get; set; }

        public string ConfirmationNumber { get; set; }
    }
}

namespace LORVINOR.Models.DTO.PFX.CdeService
{
    /// <summary>
    /// What went wrong with a payment method on file.
    /// </summary>
    public enum PfxPaymentMethodStatus
    {
        Expired,
        Declined,
        Closed
    }
}
