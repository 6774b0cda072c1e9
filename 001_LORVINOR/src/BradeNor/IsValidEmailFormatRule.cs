namespace BradeNor
{
    public class IsValidEmailFormatRule<T> : IValidationRule<T>
    {
        string emailRegexPattern;
        string validationMessage;
        /// <summary>
        /// The only setting here initialized to true; set Trim to false to opt out.
        /// </summary>
        bool trim = true;

        public string EmailRegexPattern { set => emailRegexPattern = value; }
        public string ValidationMessage { set => validationMessage = value; }
        public bool Trim { set => trim = value; }
    }
}
