using LORVINOR.Core.Services;
using LORVINOR.Forms;
using BradeNor.Features.Membership;
using BradeNor.Features.Settings;
using BradeNor.Platforms.IOS;
using BradeNor.Services.DocumentPicking;
using BradeNor.Services.DocumentPicking.DX;
using BradeNor.Services.FileViewer;
using BradeNor.Services.FileViewer.IOS;
using UIKit;
using ITouchSensorHelper = BradeNor.Services.ITouchSensorHelper;

namespace BradeNor.Features.Debug.Stripe.Views;

[XamlFilePath("Features/Debug/Stripe/Views/StripeDebugPage.xaml")]
public partial class StripeDebugPage : ContentPageBase
{
}
