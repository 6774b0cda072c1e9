/*
 * Code-behind for the filter grid; it only loads the compiled XAML, which holds the layout and its
 * bindings.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using BradeNor.CustomControls;
using BradeNor.Utils;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WorkoutsFilterView : Grid
{
    public WorkoutsFilterView() => InitializeComponent();
}
