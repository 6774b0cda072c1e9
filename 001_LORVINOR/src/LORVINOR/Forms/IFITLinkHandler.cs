using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// The link to register with the workout partner: a signed-in member confirms, then its web page opens.
/// </summary>
public class IFITLinkHandler(IAuthService authService, BradeNor.IDialogService dialogService, IUserManager userManager)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, null)
{
    public override IntentTypes Type => IntentTypes.IFIT_REGISTER;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!userManager.IsLoggedIn || !data.ParamCollection.TryGetValue(URL_PARAM, out var url))
            return false;
        if (await MainThread.InvokeOnMainThreadAsync(() => dialogService.ShowAlert("iFIT", "Register with iFIT?",
                BradeNor.Resources.Strings.General_OkText, BradeNor.Resources.Strings.Cancel)) == DialogResult.Affirmative)
            DeeplinkService.OpenBrowser(url);
        return true;
    }
}
