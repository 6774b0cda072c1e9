namespace LORVINOR.Models.DTO.PFX.CdeService
{
    /// <summary>
    /// The processor a club takes payments through: a card terminal or a bank draft.
    /// </summary>
    public enum AdapterType
    {
        DejavooGpu,
        DejavooBio
    }

    /// <summary>
    /// The member's billing as the billing service answers it: the ways the club takes payments and
    /// the contact details billed.
    /// </summary>
    public class BffBilling
    {
        public List<BffAvailablePaymentMethod> AvailablePaymentMethods { get; set; } = new();

        public BillingInformation BillingData { get; set; }
    }

    public class BffAvailablePaymentMethod
    {
        public AdapterType TransactionAdapter { get; set; }

        public PaymentMethod PaymentMethod { get; set; }
    }

    public class BillingInformation
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PostalCode { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public Payment PaymentData { get; set; }
    }

    public class BffBillingInformation
    {
        public BillingInformation BillingData { get; set; }

        public Payment PaymentData { get; set; }
    }

    /// <summary>
    /// A card (number, expiry as MMYY, security code) or a bank account (holder, type, routing and
    /// account number).
    /// </summary>
    public class Payment
    {
        public PaymentMethod PaymentMethod { get; set; }

        public string CardNumber { get; set; }

        public string CardExpiryDate { get; set; }

        public string CardSecurityCode { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string AccountType { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumber { get; set; }
    }

    public class BffPaymentInformation
    {
        public BffPaymentMethods PaymentMethods { get; set; }
    }

    public class BffPaymentMethods
    {
        public PaymentMethod PaymentMethod { get; set; }

        public BillingInformation BillingInformation { get; set; }

        public Payment BankPayment { get; set; }

        public Payment CardPayment { get; set; }
    }

    /// <summary>
    /// The member's billing details as the billing info page takes them.
    /// </summary>
    public class BillingInfoDetails
    {
    }
}
