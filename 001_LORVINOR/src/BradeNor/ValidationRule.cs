/*
 * Wraps a caller-supplied predicate as a validation rule with its message.
 */
using System;

namespace BradeNor
{
    public class ValidationRule<T> : IValidationRule<T>
    {
        string validationMessage;
        Func<T, bool> validationFunc;

        public required string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        /// <summary>
        /// Required, so an object initializer must set it before Check can run.
        /// </summary>
        public required Func<T, bool> ValidationFunc { set => validationFunc = value; }

        public bool Check(T value) => validationFunc(value);
    }
}
