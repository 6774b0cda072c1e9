/*
 * Refreshes the fitness tracker from wearables when a wearable source state message arrives or the
 * app resumes. The resume handler is attached in PageAppearing and detached in OnPageCleanup, so
 * the two calls must stay paired or repeated appearances add it more than once. A refresh runs
 * only if some source is connected or the cached source is Google.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Client.Common;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Managers;
using BradeNor.Services;
using AppService = LORVINOR.Forms.DX.Home.Dashboard.ViewModels.PFApp;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXFitnessTrackerViewModel : DXFitnessTrackerViewModelBase, CommunityToolkit.Mvvm.Messaging.IRecipient<WearableSourceStateChangedMessage>
{
    public void Receive(WearableSourceStateChangedMessage message) => RefreshDataFromWearables();
        
    private void OnAppResumedHandler(object? sender, EventArgs e) => RefreshDataFromWearables();

    private async Task RefreshDataFromWearables()
    {
        if (WearableHealthDataProvider.Instance.IsAnySourceConnected() || await WearableManager.Instance.GetCachedSource() == WearableProviderSource.Google)
        {
            // The view is initialized first, so ValidateDataFromWearables runs against a freshly
            // set-up view.
            await InitViewAsync();
            await ValidateDataFromWearables();
        }
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
        AppService.ApplicationResumed += OnAppResumedHandler;
    }

    public override void OnPageCleanup()
    {
        base.OnPageCleanup();
        AppService.ApplicationResumed -= OnAppResumedHandler;
    }
}
