namespace BradeNor
{
    /// <summary>
    /// Password rule for lower-case letters; ValidationMessage is the text shown on failure.
    /// </summary>
    public class ContainsLowerCaseLetterRule<T> : IValidationRule<T>
    {
        private string _validationMessage;
        public string ValidationMessage { set => _validationMessage = value; }
    }
}
