using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Utilities;
using BradeNor.ViewModels;
using BradeNor.Workouts.Utils;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WorkoutsFilterPage : ContentPageBase
{
}
