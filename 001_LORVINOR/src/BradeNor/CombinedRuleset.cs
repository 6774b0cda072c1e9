using System.Collections.Generic;

namespace BradeNor
{
    /// <summary>
    /// Combines several rules of the same type. MinimumValidRules is nullable, so leaving it unset
    /// is kept apart from setting it to zero.
    /// </summary>
    public class CombinedRuleset<T> : IValidationRule<T>
    {
        private bool _shouldCombineValidationMessages;
        private string _validationMessage;
        private int? _minimumValidRules;
        private string _validationMessagePrefix;
        private IEnumerable<IValidationRule<T>> _rules;

        public bool ShouldCombineValidationMessages { set => _shouldCombineValidationMessages = value; }

        public int? MinimumValidRules { set => _minimumValidRules = value; }

        /// <summary>
        /// The Separator property is stored in the field named _validationMessagePrefix.
        /// </summary>
        public string Separator { set => _validationMessagePrefix = value; }

        /// <summary>
        /// The rule sequence is stored as given, not copied.
        /// </summary>
        public IEnumerable<IValidationRule<T>> ValidationRules { set => _rules = value; }

        string _failedValidationMessages;

        /// <summary>
        /// After a failed check with ShouldCombineValidationMessages, the messages of the failed rules
        /// joined by Separator.
        /// </summary>
        public string ValidationMessage { get => _failedValidationMessages ?? _validationMessage; set => _validationMessage = value; }

        /// <summary>
        /// Passes when at least MinimumValidRules rules pass; with none set, all must pass.
        /// </summary>
        public bool Check(T value)
        {
            var failed = _rules.Where(rule => !rule.Check(value)).ToList();
            var isValid = _rules.Count() - failed.Count >= (_minimumValidRules ?? _rules.Count());
            _failedValidationMessages = !isValid && _shouldCombineValidationMessages
                ? string.Join(_validationMessagePrefix, failed.Select(rule => rule.ValidationMessage))
                : null;
            return isValid;
        }
    }
}
