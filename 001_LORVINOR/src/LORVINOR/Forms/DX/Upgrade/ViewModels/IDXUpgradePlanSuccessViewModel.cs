namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

/// <summary>
/// The view model of the page that tells the member their plan was upgraded.
/// </summary>
public interface IDXUpgradePlanSuccessViewModel
{
}
