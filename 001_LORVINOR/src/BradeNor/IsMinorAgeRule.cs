namespace BradeNor
{
    public class IsMinorAgeRule<T> : IValidationRule<T>
    {
        string validationMessage;
        /// <summary>
        /// Stored as given; no parsing or checking happens at assignment.
        /// </summary>
        string format;

        public string ValidationMessage { set => validationMessage = value; }
        public string Format { set => format = value; }
    }
}
