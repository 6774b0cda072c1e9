namespace BradeNor
{
    /// <summary>
    /// Validation rule for a card expiry string; ValidationMessage holds the text to show when the
    /// rule fails.
    /// </summary>
    public class CardExpirationDateRule : IValidationRule<string>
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
