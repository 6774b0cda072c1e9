using System;

namespace BradeNor
{
    public class IsEqualToRule<T> : IValidationRule<T>
    {
        string validationMessage;
        /// <summary>
        /// Holds default(T) until EqualTo is assigned.
        /// </summary>
        T equalTo;
        /// <summary>
        /// Stays null until ComparisonFunc is assigned.
        /// </summary>
        Func<T, T, bool> comparisonFunc;

        public string ValidationMessage { set => validationMessage = value; }
        public T EqualTo { set => equalTo = value; }
        public Func<T, T, bool> ComparisonFunc { set => comparisonFunc = value; }
    }
}
