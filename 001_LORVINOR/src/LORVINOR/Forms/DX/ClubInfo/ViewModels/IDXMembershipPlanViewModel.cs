namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

/// <summary>
/// A row of the plans list: the header, an offer, the comparison or the questions.
/// </summary>
public interface IDXMembershipPlanViewModel
{
}

public partial class DXMembershipPlanViewModel : IDXMembershipPlanViewModel
{
}
