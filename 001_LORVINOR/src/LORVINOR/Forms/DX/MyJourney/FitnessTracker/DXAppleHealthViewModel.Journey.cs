using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.MyJourney.FitnessTracker;

public partial class DXAppleHealthViewModel
{
    /// <summary>
    /// callback runs once the member was sent to the system settings.
    /// </summary>
    public DXAppleHealthViewModel(Func<Task> callback)
    {
        _callback = callback;
        _nativeService = DependencyContainer.Resolve<INativeUIService>();
        _wearablesService = DependencyContainer.Resolve<IWearablesService>();
        _kvpStoreService = DependencyContainer.Resolve<IKVPStoreService>();
        GoToSettingsCommand = new Command(async () => await GoToSettings());
    }
}
