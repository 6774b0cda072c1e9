using System.Globalization;
using BradeNor;

namespace LORVINOR.Core
{
    /// <summary>
    /// The brands of card the app knows.
    /// </summary>
    public enum CreditCardType
    {
        Unknown,
        Visa,
        MasterCard,
        Amex,
        Discover
    }

    /// <summary>
    /// Card numbers and expiry dates as the card forms read them.
    /// </summary>
    public static class CardExtensions
    {
        public static string SpacesRemoved(this string value) => value?.Replace(" ", string.Empty);

        public static bool IsStringNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// Whether the digits make a card number whose check digit is right.
        /// </summary>
        public static bool IsLuhnValid(this string cardNumber) => new CreditCardValidityRule().Check(cardNumber);

        /// <summary>
        /// "MMYY" as the first day of that month.
        /// </summary>
        public static DateTime ToExpirationDate(this string expires) =>
            DateTime.TryParseExact(expires, "MMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;

        /// <summary>
        /// Whether a card expiring in that month can no longer be used, or expires after the latest year a card may.
        /// </summary>
        public static bool IsPast(this DateTime expiration, int maxYear) =>
            expiration.Year > maxYear || !new CardExpirationDateRule().Check(expiration.ToString("MM/yyyy", CultureInfo.InvariantCulture));
    }
}
