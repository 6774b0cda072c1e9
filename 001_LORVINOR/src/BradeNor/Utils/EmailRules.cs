namespace BradeNor.Utils;

/// <summary>
/// Names three email checks: maximum length, not empty, and no plus sign.
/// </summary>
public enum EmailRules
{
	MaxLength,
	NotEmpty,
	PreventEmailWithPlus
}
