/*
 * Sends the user to the app's system settings for Apple Health. GoToSettings stores a true flag
 * under the wearables navigation key and closes the current page. If no subscribed wearable has
 * the Apple Health source id, it subscribes to that tracker source. Then it opens app settings and
 * awaits the stored callback.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Utilities;
using LORVINOR.Core.Interfaces;
using BradeNor;

namespace LORVINOR.Forms.DX.MyJourney.FitnessTracker;

public partial class DXAppleHealthViewModel : ViewModelBase
{
    private readonly Func<Task> _callback;
    private readonly INativeUIService _nativeService;
    private readonly IWearablesService _wearablesService;
    private readonly IKVPStoreService _kvpStoreService;
    public ICommand GoToSettingsCommand { get; }
    
    
    private async Task GoToSettings()
    {
        _kvpStoreService.SetValue(Constants.WearablesNavigatedFromEDLKey, true);
        
        await NavigationService.CloseCurrent();

        if (!_wearablesService.SubscribedWearables.Any(source => source != null && source.Source is { SourceId: Constants.AppleHealth }))
        {
            var sources = await _wearablesService.GetFitnessTrackerSources();

            // The subscription result is discarded, and settings open either way.
            _ = await _wearablesService.SubscribeToFitnessTracker(sources.FirstOrDefault(source => source.Source != null &&  source.Source.SourceId == Constants.AppleHealth));
        }

        _nativeService.OpenAppSettings();
        await _callback();
    }
}
