using BranchSDK;
using LORVINOR.Core;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public abstract partial class BaseBranchIOService
{
    protected string BranchIOkey => PFConfigurationManager.GetAppSetting(Constants.Setting.BRANCH_IO_KEY);

    /// <summary>
    /// Starts the link session once the app's window is open; later activations find it started.
    /// </summary>
    public void OpenAppWindows()
    {
        if (!_isInitialized)
            Initialize();
    }

    private void RegisterBranchIOFeatures() => DebugEnabled = Settings.IsInternalBuild;

    /// <summary>
    /// This service receives the session's links.
    /// </summary>
    private void InitializeBranchObjects() => Branch.GetInstance(BranchIOkey).InitSession(this);
}
