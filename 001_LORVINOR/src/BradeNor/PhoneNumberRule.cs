namespace BradeNor
{
    public class PhoneNumberRule<T> : IValidationRule<T>
    {
        string validationMessage;
        string phoneFormat;
        /// <summary>
        /// Defaults to false unless CanStartWithZeroOrOne is set.
        /// </summary>
        bool canStartWithZeroOrOne;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        public string PhoneFormat { set => phoneFormat = value; }
        public bool CanStartWithZeroOrOne { set => canStartWithZeroOrOne = value; }

        /// <summary>
        /// The number needs as many digits as PhoneFormat has '#' places (ten without a format),
        /// and, unless allowed, may not start with 0 or 1.
        /// </summary>
        public bool Check(T value)
        {
            var digits = new string((value?.ToString() ?? string.Empty).Where(char.IsDigit).ToArray());
            var expected = phoneFormat?.Count(c => c == '#') ?? 10;
            return digits.Length == expected && (canStartWithZeroOrOne || digits.Length == 0 || digits[0] is not ('0' or '1'));
        }
    }
}
