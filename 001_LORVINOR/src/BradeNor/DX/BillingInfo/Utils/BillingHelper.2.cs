namespace BradeNor.DX.BillingInfo.Utils;

/// <summary>
/// Holds no members, so it adds nothing to billing behaviour as it stands.
/// </summary>
public static partial class BillingHelper
{
}
