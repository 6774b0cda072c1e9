/*
 * Handles a deep link that carries a pfxId. It selects the club program, loads that program's
 * details, then sends an intent to the perks app's program details route with the details
 * converted to PfxProgram. It returns false without navigating if the id is missing or empty or if
 * either service call fails; only the details failure shows a dialog.
 */
namespace BradeNor.Services.DeepLinks;

using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Services;
using PF.Models.DTO.PFX;

/// <summary>
/// ProgramLink link handler.
/// </summary>
public class ProgramLinkHandler : FFLinkHandler
{
    private readonly IPFX _pfxService;

    /// <summary>
    /// The service is resolved from the container when the handler is built, so IPFX must be
    /// registered before then.
    /// </summary>
    public ProgramLinkHandler() => this._pfxService = DependencyContainer.Resolve<IPFX>();

    /// <inheritdoc />
    public override bool Flag => AppConstants.PFXJoinFlag;

    /// <inheritdoc />
    public override IntentTypes Type => IntentTypes.PerksDeepLinking;

    /// <inheritdoc />
    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!data.Data.TryGetValue("pfxId", out string? pfxId) || string.IsNullOrEmpty(pfxId))
        {
            return false;
        }

        var pfxResponse = await this._pfxService.SelectClubProgramAsync(pfxId);

        // On failure the method returns quietly, with no dialog, unlike the details step below.
        if (!pfxResponse.Result)
        {
            return false;
        }

        // Open Program Details page
        var programResponse = await this._pfxService.SelectProgramDetailsV2Async(pfxResponse.Output.Id);

        if (!programResponse.Result)
        {
            // Shows the server's popup message when the response has one, and otherwise the
            // generic error string.
            await this.DialogService.ConfirmAsync(programResponse.Output?.StandardPopup?.Message ?? AppStrings.PopupError);
            return false;
        }

        // Go to program details mobile service
        var intent = new Intent(IntentDestinations.PerksApp, route: AppRoutes.PFXProgramDetails, intentTypes: IntentTypes.PerksDeepLinking);
        intent.SetObjectParameter(programResponse.Output.UpdateTo<PfxProgram>());

        // Runs the intent through the main dispatcher and awaits it, so true is returned only
        // after the dispatched navigation has finished.
        await Main.Dispatcher.DispatchAsync(async () =>
        {
            await IntentResolver.ExecuteIntentCommand.ExecuteAsync(intent);
        });

        return true;
    }
}
