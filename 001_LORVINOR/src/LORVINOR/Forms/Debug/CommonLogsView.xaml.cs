using System.Windows.Input;
using Firebase.Analytics;
using LORVINOR.Core.WebServices;

namespace LORVINOR.Forms.Debug;

/// <summary>
/// Debug logging page; its toggle writes straight to the logger with no stored copy here.
/// </summary>
public class CommonLogsViewModel : ViewModelBase
{
    public bool DetailLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Logger.IsDetailLogActivated = value;
    }

    public ICommand ShowSalesforceLogsCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public ICommand SendLogsCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
}
