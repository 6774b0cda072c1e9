namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class FreeMonthPlanInfo
{
    /// <summary>
    /// Whether the card adds a financing line after its financed benefits.
    /// </summary>
    public bool IncludesFinancingDetail { get; init; }

    /// <summary>
    /// The line added after the home trial benefit.
    /// </summary>
    public string HomeTrialLineItemText { get; init; }
}
