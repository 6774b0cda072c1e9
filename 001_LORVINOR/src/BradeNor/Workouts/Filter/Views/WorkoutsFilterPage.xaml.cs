/*
 * Page that hosts the workout filter: it receives the filter view model through its constructor
 * and uses it as the binding context.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WorkoutsFilterPage : ContentPageBase
{
    public WorkoutsFilterPage(HugeWorkoutFilterViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the bindings declared in XAML resolve against this
        // view model.
        BindingContext = viewModel;
    }
}
