using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo;

namespace BradeNor.Services;

/// <summary>
/// Declares no members of its own here.
/// </summary>
public class CommonServices : ICommonServices
{

}
