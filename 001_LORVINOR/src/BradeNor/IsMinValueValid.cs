namespace BradeNor
{
    public class IsMinValueValid<T> : IValidationRule<T>
    {
        string validationMessage;
        /// <summary>
        /// Starts at 0 until MinValue is assigned.
        /// </summary>
        double minValue;
        /// <summary>
        /// Defaults to false unless IsEmptyAllowed is set.
        /// </summary>
        bool isEmptyAllowed;

        public string ValidationMessage { set => validationMessage = value; }
        public double MinValue { set => minValue = value; }
        public bool IsEmptyAllowed { set => isEmptyAllowed = value; }
    }
}
