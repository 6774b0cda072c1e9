using System.Text.RegularExpressions;

namespace BradeNor;

public class ContainsRegexRule<T> : IValidationRule<T>
{
    Regex? regularExpressionEvaluator;
    string? validationMessage;
    bool allowNull;

    public Regex? RegularExpressionEvaluator { set => regularExpressionEvaluator = value; }
    public string? ValidationMessage { get => validationMessage; set => validationMessage = value; }
    public bool AllowNull { set => allowNull = value; }

    /// <summary>
    /// A null value passes only when AllowNull is set; any other value must match the expression.
    /// </summary>
    public bool Check(T value) => value is null ? allowNull : regularExpressionEvaluator.IsMatch(value.ToString());
}
