namespace LORVINOR.Forms.BillingInfo.Models
{
    /// <summary>
    /// The card a payment is made with, by its type.
    /// </summary>
    public class Card
    {
        public LORVINOR.Core.CreditCardType CardType { get; set; }
    }
}
