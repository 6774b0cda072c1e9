/*
 * Validates card expiry strings. The rule passes until the last day of the given month.
 */
namespace BradeNor
{
    public class CardExpirationDateRule : IValidationRule<string>
    {
        private string _validationMessage;
        public string ValidationMessage
        {
            get => _validationMessage;
            set
            {
                _validationMessage = value;
            }
        }

        /// <summary>
        /// An expiry as MM/YY (or MM/YYYY): a real month that has not ended yet.
        /// </summary>
        public bool Check(string value)
        {
            var parts = (value ?? string.Empty).Split('/');
            if (parts.Length != 2 || !int.TryParse(parts[0], out var month) || !int.TryParse(parts[1], out var year) || month is < 1 or > 12)
                return false;
            // A two-digit year (after trimming) is read as 20YY, so "08/29" is August 2029. It
            // stays valid until the first of September 2029 is later than today.
            if (parts[1].Trim().Length == 2)
                year += 2000;
            // The year range keeps the DateTime constructor within its limits.
            return year is >= 1 and <= 9999 && new DateTime(year, month, 1).AddMonths(1) > DateTime.Today;
        }
    }
}
