using LORVINOR.Forms.PaymentHistory.Models;
using PF.Types;

using BradeNor.ModuleManagement;
using BradeNor.Resources.Strings;

namespace BradeNor.DX.BillingInfo.Utils;

/// <summary>
/// Holds no members, so it adds nothing to billing behaviour as it stands.
/// </summary>
public static class BillingHelper
{
}
