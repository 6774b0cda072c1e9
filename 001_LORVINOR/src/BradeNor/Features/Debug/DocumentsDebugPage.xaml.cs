using LORVINOR.Core.Services;
using LORVINOR.Forms;
using BradeNor.Features.Membership;
using BradeNor.Features.Settings;
using BradeNor.Platforms.IOS;
using BradeNor.Services.DocumentPicking;
using BradeNor.Services.DocumentPicking.DX;
using BradeNor.Services.FileViewer;
using BradeNor.Services.FileViewer.IOS;
using LORVINOR.Utilities.Serialization;
using UIKit;
using BradeNor.Features.BillingInfo.ViewModels;

namespace BradeNor.Features.Debug
{
    [XamlFilePath("Features/Debug/DocumentsDebugPage.xaml")]
    public partial class DocumentsDebugPage : ContentPageBase
    {
    }
}
