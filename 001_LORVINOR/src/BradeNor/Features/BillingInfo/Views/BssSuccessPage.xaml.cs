namespace BradeNor.Features.BillingInfo.Views;

using BradeNor.BillingInfo.ViewModels;
using LORVINOR.Forms;

[XamlFilePath("Features/BillingInfo/Views/BssSuccessPage.xaml")]
public partial class BssSuccessPage : ContentPageBase
{
}
