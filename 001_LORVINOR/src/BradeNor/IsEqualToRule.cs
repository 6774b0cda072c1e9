/*
 * Checks a value against a stored EqualTo target, by a caller's comparison or by default equality.
 */
using System;

namespace BradeNor
{
    public class IsEqualToRule<T> : IValidationRule<T>
    {
        string validationMessage;
        T equalTo;
        Func<T, T, bool> comparisonFunc;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        public T EqualTo { set => equalTo = value; }
        /// <summary>
        /// When set, its result decides alone: a false from it does not fall back to default
        /// equality.
        /// </summary>
        public Func<T, T, bool> ComparisonFunc { set => comparisonFunc = value; }

        /// <summary>
        /// Compares with ComparisonFunc when one is given, else by equality.
        /// </summary>
        public bool Check(T value) => comparisonFunc?.Invoke(value, equalTo) ?? EqualityComparer<T>.Default.Equals(value, equalTo);
    }
}
