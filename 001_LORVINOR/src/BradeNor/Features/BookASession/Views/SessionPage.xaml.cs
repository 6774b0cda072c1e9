using LORVINOR.Forms;
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

[XamlFilePath("Features/BookASession/Views/SessionPage.xaml")]
public partial class SessionPage : ContentPageBase
{
}
