/*
 * Holds the reminder-time choices; its base takes a NotificationTimeListViewModelParameter and
 * yields a nullable int result.
 */
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.Features.BookASession.ViewModels;

public partial class NotificationTimeListViewModel : ViewModelBase<NotificationTimeListViewModelParameter, int?>
{
    public IEnumerable<NotificationTimeViewModel> Items { get; set; }
}
