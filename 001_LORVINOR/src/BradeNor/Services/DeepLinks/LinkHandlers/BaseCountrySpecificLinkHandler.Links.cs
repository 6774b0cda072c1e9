namespace BradeNor.Services.DeepLinks.LinkHandlers;

using LORVINOR.Core;
using LORVINOR.Core.Controllers.CountrySpecific;
using LORVINOR.Forms.Upgrade;
using Serilog;

public abstract partial class BaseCountrySpecificLinkHandler
{
    protected BaseCountrySpecificLinkHandler()
    {
        dialogService = DependencyContainer.Resolve<IDialogService>();
        _userManager = DependencyContainer.Resolve<IUserManager>();
    }

    /// <summary>
    /// The point-of-sale system of the member's home club, as the club fetched last names it; null when it names
    /// none the app knows.
    /// </summary>
    PosSystem? GetPosSystem() =>
        _userManager.IsLoggedIn
        && Enum.TryParse<PosSystem>(DependencyContainer.Resolve<IMembershipUpgradeHandler>().BffExtendedClubResp?.Response?.OperationsInformation?.Pos?.System, true, out var posSystem)
            ? posSystem
            : null;

    /// <summary>
    /// Opens what the link asks for.
    /// </summary>
    protected virtual Task Process(string url) => Task.CompletedTask;

    /// <summary>
    /// Tells analytics whether the link opened its page.
    /// </summary>
    protected Task LogAnalytics(bool opened)
    {
        Log.Information("Analytics event deeplink_{Type:l} {{\"opened\":{Opened}}}", Type.ToString(), opened);
        return Task.CompletedTask;
    }
}
