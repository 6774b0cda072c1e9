using LORVINOR.Core.ImageCaching;
using LORVINOR.Core.Messages.Messages;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.BrowserOpenerService;
using LORVINOR.Core.Services.GlobalError;
using LORVINOR.Core.Services.Navigation;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor.Dependency;
using BradeNor.ImageCaching;

namespace BradeNor.DX.Support;

public partial class DXSupportRequestPage : ContentPageBase
{
    /// <summary>
    /// Handler wired from XAML for the phone-type radio buttons; fires for both checking and
    /// unchecking.
    /// </summary>
    private void SelectPhoneTypeChanged(object sender, CheckedChangedEventArgs e)
    {
    }
}
