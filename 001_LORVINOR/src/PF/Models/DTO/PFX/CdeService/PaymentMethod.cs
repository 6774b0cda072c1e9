namespace PF.Models.DTO.PFX.CdeService
{
    /// <summary>
    /// A card or bank account the club software keeps for the member.
    /// </summary>
    public class PaymentMethod
    {
        /// <summary>
        /// One of the <see cref="PaymentType"/> names.
        /// </summary>
        public string PaymentType { get; set; }

        /// <summary>
        /// The club software's id of the bank account, for a bank account.
        /// </summary>
        public string intptyBankId { get; set; }
    }

    /// <summary>
    /// The kinds of payment method the club software names.
    /// </summary>
    public static class PaymentType
    {
        public const string CREDIT_CARD = "CREDIT_CARD";
        public const string BANK_ACCOUNT = "BANK_ACCOUNT";
    }
}
