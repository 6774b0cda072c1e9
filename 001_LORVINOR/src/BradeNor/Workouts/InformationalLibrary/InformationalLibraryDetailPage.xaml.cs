using LORVINOR.Forms;

namespace BradeNor.Workouts.InformationalLibrary;

public partial class InformationalLibraryDetailPage : ContentPageBase
{
}
