namespace BradeNor
{
    /// <summary>
    /// Password rule for digits; ValidationMessage is the text shown on failure.
    /// </summary>
    public class ContainsNumberRule<T> : IValidationRule<T>
    {
        private string _validationMessage;

        public string ValidationMessage
        {
            set
            {
                _validationMessage = value;
            }
        }
    }
}
