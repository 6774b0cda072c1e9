/*
 * Shows Salesforce Marketing Cloud identifiers and state on a debug page and lets the user share
 * them as an email link. PageAppearing shows a progress indicator and loads the user ID, device ID
 * and state-manager JSON into fields. ShareCommand hides the progress and builds the shared text
 * from those fields.
 */
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using LORVINOR.Core.Services.MarketingCloud;
using LORVINOR.Forms.Utilities;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.Debug;

public class SalesforceLogsViewModel : ViewModelBase
{
    private string _userId;
    private string _deviceId;
    private string _sdkStateJson;

    public SalesforceLogsViewModel()
    {
        ShareCommand = new Command(ShareCommandHandler);
    }

    public Command ShareCommand
    {
        get;
    }

    private async void ShareCommandHandler()
    {
        await DialogManager.HideProgress();
        // The fields are joined as they stand, so a value that has not loaded yet appears as empty
        // text in the link.
        await Share.RequestAsync(new ShareTextRequest
        {
            Uri = "mailto:logs@support.example?subject=SFMC Logs&body=Log data from SFMC state manager:" + "\n" +
                  "User ID: " + _userId + "\n" +
                  "Device ID: " + _deviceId + "\n" +
                  "SFMC state: " + _sdkStateJson,
            Title = PFResources.SupportTitle
        });
    }

    public override async void PageAppearing()
    {
        await DialogManager.ShowProgress();
        // The two IDs are awaited one after the other, and only then is the state JSON read.
        UserId = await SalesforceService.GetUserId();
        DeviceId = await SalesforceService.GetDeviceId();
        SdkStateJson = SalesforceService.StateManagerAsJson;
    }

    public string UserId
    {
        set
        {
            _userId = value;
            OnPropertyChanged(nameof(UserId));
        }
    }

    public string DeviceId
    {
        set
        {
            _deviceId = value;
            OnPropertyChanged(nameof(DeviceId));
        }
    }

    public string SdkStateJson
    {
        set
        {
            _sdkStateJson = value;
            OnPropertyChanged(nameof(SdkStateJson));
        }
    }
}
