using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Upgrade.Models;

public partial class BenefitModel
{
    /// <summary>
    /// The plan's benefit this row shows, when it comes from a plan.
    /// </summary>
    public BffSingleBenefit Benefit { get; init; }

    /// <summary>
    /// The row's place among the plan's benefits.
    /// </summary>
    public int Sort { get; init; }
}
