using System.Text.RegularExpressions;

namespace BradeNor;

public class ContainsRegexRule<T> : IValidationRule<T>
{
    Regex? regularExpressionEvaluator;
    string? validationMessage;
    bool allowNull;

    /// <summary>
    /// Every setting here is write-only, so a value can be assigned but never read back through the
    /// property.
    /// </summary>
    public Regex? RegularExpressionEvaluator { set => regularExpressionEvaluator = value; }
    public string? ValidationMessage { set => validationMessage = value; }
    public bool AllowNull { set => allowNull = value; }
}
