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

        public string ValidationMessage { set => validationMessage = value; }
        public string PhoneFormat { set => phoneFormat = value; }
        public bool CanStartWithZeroOrOne { set => canStartWithZeroOrOne = value; }
    }
}
