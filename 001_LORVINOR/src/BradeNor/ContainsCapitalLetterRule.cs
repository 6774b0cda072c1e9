namespace BradeNor
{
    /// <summary>
    /// Password rule for capital letters; ValidationMessage is the text shown on failure.
    /// </summary>
    public class ContainsCapitalLetterRule<T> : IValidationRule<T>
    {
        private string _validationMessage;
        public string ValidationMessage { set => _validationMessage = value; }
    }
}
