using System.Globalization;

namespace BradeNor
{
    public class IsMinorAgeRule<T> : IValidationRule<T>
    {
        string validationMessage;
        /// <summary>
        /// Stored as given; no parsing or checking happens at assignment.
        /// </summary>
        string format;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }

        /// <summary>
        /// Members must be this old on the day they join.
        /// </summary>
        const int AdultAge = 18;
        public string Format { set => format = value; }

        /// <summary>
        /// Passes for a birth date (in Format, when one is set) at least AdultAge years ago; a
        /// date that does not read fails.
        /// </summary>
        public bool Check(T value)
        {
            var text = value?.ToString();
            var read = format is null
                ? DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var birthDate)
                : DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate);
            return read && birthDate.Date.AddYears(AdultAge) <= DateTime.Today;
        }
    }
}
