using BradeNor.Resources;

namespace BradeNor
{
    /// <summary>
    /// Fixed lists the billing pages show.
    /// </summary>
    public static class GenericItemLists
    {
        /// <summary>
        /// The names the app shows for the kinds of payment method the backend names.
        /// </summary>
        public static Dictionary<string, string> GetCardTypeDictionary() => new()
        {
            ["Visa"] = "Visa",
            ["MasterCard"] = "Mastercard",
            ["Amex"] = Resources.BillingInfo.CreditCardAmexKey,
            ["Discover"] = "Discover",
            ["Bank"] = Strings.BankText,
            ["Unknown"] = Strings.PaymentPlanSetUp
        };
    }
}
