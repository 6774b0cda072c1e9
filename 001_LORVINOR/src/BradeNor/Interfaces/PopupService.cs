using LORVINOR.Forms;
using LORVINOR.Forms.Upgrade;
using BradeNor.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.Interfaces;

/// <summary>
/// Shows the app's popups over the page on screen.
/// </summary>
public static class PopupService
{
    /// <summary>
    /// Shows the upgrade prompt: the upgrade popup where it offers the upgrade, else an alert.
    /// </summary>
    public static Task PushOntoStack(PromptAndUpgradePopupViewModel popup) =>
        MainThread.InvokeOnMainThreadAsync(() => popup.OffersUpgrade
            ? ActivatorUtilities.CreateInstance<UpgradeVM>(MauiProgram.Services).ShowAsync(popup.Data)
            : DependencyContainer.Resolve<IDialogService>().ShowAlert(popup.Data.Title, popup.Data.Message, Resources.Strings.General_OkText));
}
