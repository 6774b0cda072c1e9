using LORVINOR.Forms;
using LORVINOR.Utilities;
namespace BradeNor.Features.BookASession.ViewModels
{
    /// <summary>
    /// One collection per date, with DateGroup holding that date.
    /// </summary>
    public partial class GroupedSessionViewModel : SmartObservableCollection<SessionCellViewModel>
    {
        public DateTime DateGroup { get; set; }
    }
}
