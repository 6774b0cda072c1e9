/*
 * Log debug page whose view builds its own view model; DetailLog switches the logger's detail mode
 * for the whole app.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Firebase.Analytics;

namespace LORVINOR.Forms.Debug;

public partial class CommonLogsView : ContentPageBase
{
    public CommonLogsView()
    {
        InitializeComponent();
        BindingContext = new CommonLogsViewModel();
    }
}

public partial class CommonLogsViewModel : ViewModelBase
{
    public bool DetailLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Logger.IsDetailLogActivated = value;
    }

    public ICommand ShowSalesforceLogsCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public ICommand SendLogsCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
}
