using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Utilities;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// What the upgrade popup offers: its title and message, and the entry point the upgrade reports.
    /// </summary>
    public class PopupUpgradeData
    {
        public string Title { get; init; }

        public string Message { get; init; }

        public string EntryPoint { get; init; }

        /// <summary>
        /// The upgrade banner's offer of the Black Card, for a link.
        /// </summary>
        public static PopupUpgradeData GetForUpgradeBannerElite(LinkIntent data, string entryPoint) => new()
        {
            Title = Strings.UpgradeToBC,
            Message = Strings.InactivePerkPopupClassicMemberToBCMessageText,
            EntryPoint = entryPoint
        };
    }

    public record UpgradePopUpParams(PopupUpgradeData Data);

    /// <summary>
    /// The upgrade popup: it shows its data and, when the member takes the upgrade, offers it.
    /// </summary>
    public class UpgradeVM(IDialogService dialogService, IMembershipUpgradeHandler upgradeHandler)
    {
        public async Task ShowAsync(PopupUpgradeData data)
        {
            if (await dialogService.ShowDialogAsync(null, data.Title, data.Message, Strings.UpgradeNow,
                    LocalizableText.CANCEL_BUTTON_TEXT, isDestructive: false) == DialogResult.Affirmative)
                await upgradeHandler.TryToUpgradeAsync(data.EntryPoint);
        }
    }

    public static class UpgradeNavigation
    {
        /// <summary>
        /// Shows the upgrade popup with its data.
        /// </summary>
        public static Task GoTo<TViewModel, TParams>(this INavigationService navigationService, TParams parameters)
            where TViewModel : UpgradeVM where TParams : UpgradePopUpParams =>
            MainThread.InvokeOnMainThreadAsync(() => ActivatorUtilities.CreateInstance<UpgradeVM>(MauiProgram.Services).ShowAsync(parameters.Data));
    }
}
