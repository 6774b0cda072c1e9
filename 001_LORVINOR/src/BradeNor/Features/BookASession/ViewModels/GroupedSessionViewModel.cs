using LORVINOR.Forms;
using LORVINOR.Forms.BookASession;
using LORVINOR.Utilities;
namespace BradeNor.Features.BookASession.ViewModels
{
    /// <summary>
    /// One collection per date, with GroupDate holding that date.
    /// </summary>
    public class GroupedSessionViewModel : SmartObservableCollection<SessionCellViewModel>
    {
        public DateTime GroupDate { get; set; }
    }
}
