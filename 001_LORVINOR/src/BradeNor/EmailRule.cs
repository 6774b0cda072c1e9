namespace BradeNor
{
    public class EmailRule<T> : IValidationRule<T>
    {
        /// <summary>
        /// Holds null until assigned, because no constructor or initializer sets it.
        /// </summary>
        string validationMessage;

        public string ValidationMessage { set => validationMessage = value; }
    }
}
