using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.DX.BillingInfo.Models;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.Debug;

[XamlFilePath("Features/Debug/BillingHistory/PaymentHistoryGeneratorPage.xaml")]
[RequiredFeatures("ShowDebugPage")]
public partial class PaymentHistoryGeneratorPage : ContentPageBase
{
}
