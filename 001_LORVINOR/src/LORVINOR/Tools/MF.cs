using BradeNor.Resources;

namespace LORVINOR.Tools
{
    /// <summary>
    /// The messages of the account forms.
    /// </summary>
    public static class MF
    {
        public static string PasswordValidateText1 => Strings.DXCreatePasswordValidation_MinimumLength;

        public static string PasswordValidateText2 => Strings.PasswordMustContain;
    }

    /// <summary>
    /// The colours the account forms use.
    /// </summary>
    public static class Configs
    {
        public static readonly Color ColorHighlight = Colors.DodgerBlue;
    }

    public static class DateFormatExtensions
    {
        /// <summary>
        /// A card's expiry as typed ("1130", "11/30", "1/30") as MM/YY; what has no month and year stays as it is.
        /// </summary>
        public static string FormatDate(this string expires)
        {
            var digits = new string((expires ?? string.Empty).Where(char.IsDigit).ToArray());
            var parts = (expires ?? string.Empty).Split('/');
            if (parts.Length == 2 && int.TryParse(parts[0], out var month) && parts[1].Length == 2 && parts[1].All(char.IsDigit))
                return $"{month:00}/{parts[1]}";
            return digits.Length == 4 ? $"{digits[..2]}/{digits[2..]}" : expires;
        }
    }
}
