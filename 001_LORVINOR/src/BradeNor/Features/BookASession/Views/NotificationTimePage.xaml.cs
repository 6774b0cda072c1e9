using BradeNor.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

[XamlFilePath("Features/BookASession/Views/NotificationTimePage.xaml")]
public partial class NotificationTimePage : ContentPageBase<NotificationTimeListViewModelParameter, int?>
{
}
