using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using LORVINOR.Forms.DX.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SaveWorkoutPopup : BottomPopupBase
{
    /// <summary>
    /// The callback receives a bool and is awaited by the popup's save logic.
    /// </summary>
    public SaveWorkoutPopup(Func<bool, Task> saveCallback)
    {
        InitializeComponent();

        // Stored after the layout loads; handlers that run during loading cannot use it.
        _saveCallback = saveCallback;
    }

    [MemberNotNull(nameof(MainPopupView))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(SaveWorkoutPopup));
    }
}
