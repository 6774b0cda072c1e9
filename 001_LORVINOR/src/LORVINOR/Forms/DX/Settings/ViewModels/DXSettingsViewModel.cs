/*
 * Settings-page view model that refreshes wearable sync state when the page appears and writes
 * edited addresses back to PersonalInfo when it leaves. On appearing, the enabled wearable gets
 * its sync method set synchronously, then each wearable's own Initialize starts on the thread
 * pool. On disappearing, a pending region change is cleared, along with every preferred language's
 * flag, once the selected region matches the device registration country.
 */
using LORVINOR.Forms.DX.Settings.Views;
using Plugin.Maui.Apptentive;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Core;
using FFImageLoading.Maui;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces.Services;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

public partial class DXSettingsViewModel: SettingsViewModelBase
{
    public override void PageAppearing()
    {
        base.PageAppearing();
        Initialize();
    }

    public override void PageDisappearing()
    {
        base.PageDisappearing();

        // Only non-null edits overwrite PersonalInfo, so an unedited address keeps its stored
        // value.
        if (MailingAddress is not null)
        {
            PersonalInfo.MailingAddress = MailingAddress;
        }
        if (ShoppingAddress is not null)
        {
            PersonalInfo.ShippingAddress = ShoppingAddress;
        }

        //Apply Region Changes
        if (IsRegionChanged && SelectedRegion!.SupportedCountry == BradeNor.App.Current.UserManager.DeviceRegistrationInfo.Country)
        {
            IsRegionChanged = false;
            foreach (var preferredLanguage in PreferredLanguages)
            {
                preferredLanguage.IsRegionChanged = false;
            }
        }
    }

    private void Initialize()
    {
        // Only the first enabled wearable counts; if none is enabled, no sync method is set before
        // the background initialization starts.
        var enableWearable = Wearables.FirstOrDefault(i => i.Enable);

        if (enableWearable is not null)
        {
            //Sync to set selected item first
            enableWearable.CurrentSyncMethod = GetSyncMethod(enableWearable);
        }

        foreach (var wearable in Wearables)
        {
            //Async to make sure selected item is loaded before pick up selected item click
            Task.Run(() => wearable.Initialize());
        }
    }

    /// <summary>
    /// Clears the sync method on every disabled wearable other than the given one; a null argument
    /// changes nothing.
    /// </summary>
    private void SetDisableAllSource(WearableViewModel enableWearable)
    {
        if (enableWearable is null)
            return;

        foreach (var item in Wearables)
        {
            if (!item.Enable && !item.Equals(enableWearable))
            {
                item.CurrentSyncMethod = null;
            }
        }
    }

    /// <summary>
    /// Forwards the page-appearing call to each wearable, skipping a null list and null entries.
    /// </summary>
    private void NotifyWearablesAppearing()
    {
        if (Wearables is null)
        {
            return;
        }

        foreach (var wearable in Wearables)
        {
            if (wearable is null)
            {
                continue;
            }

            wearable.PageAppearing();
        }
    }

    /// <summary>
    /// Forwards the page-disappearing call to each wearable, with the same null checks as the
    /// appearing path.
    /// </summary>
    private void NotifyWearablesDisappearing()
    {
        if (Wearables is null)
        {
            return;
        }

        foreach (var wearable in Wearables)
        {
            if (wearable is null)
            {
                continue;
            }

            wearable.PageDisappearing();
        }
    }
}
