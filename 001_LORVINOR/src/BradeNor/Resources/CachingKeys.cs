/*
 * String keys whose values equal their own identifiers through nameof, so renaming a constant also
 * changes the key text it carries.
 */
namespace BradeNor.Resources;

public static class CachingKeys
{
	public const string IsFirstAppleHealthConnection = nameof(IsFirstAppleHealthConnection);

	public const string SoftDeprecationVersion = nameof(SoftDeprecationVersion);

	public const string IsProfileBuilderPopupShown = nameof(IsProfileBuilderPopupShown);

	public const string IsAppleHealthHeightTooltipShown = nameof(IsAppleHealthHeightTooltipShown);

	public const string IsAppleHealthWeightTooltipShown = nameof(IsAppleHealthWeightTooltipShown);
}
