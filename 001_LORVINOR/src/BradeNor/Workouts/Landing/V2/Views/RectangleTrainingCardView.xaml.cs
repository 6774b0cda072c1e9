/*
 * Rectangular training card that loads its XAML and, after the base card styling has run, applies
 * the view model's label colour and picks fixed heights for its stack and touch area.
 */
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.V2.Views;

public partial class RectangleTrainingCardView : BaseTrainingCardView
{
    public RectangleTrainingCardView()
    {
        InitializeComponent();
    }
    
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        
        if (BindingContext is not PredefinedRoutineViewModel viewModel)
            return;

        LabelColor = viewModel.LabelColor;

        // Workout trainings get 170 on Android, 150 on phones on other platforms and 180 on their
        // other idioms; every other training type gets 120.
        Stack.HeightRequest = viewModel.TrainingType is TrainingType.WorkoutTraining ?
                             (DeviceInfo.Platform == DevicePlatform.Android ? 170 :  
                                 (DeviceInfo.Idiom == DeviceIdiom.Phone ? 150 : 180)) 
                             : 120;

        // Touch gets exactly the same height so its tap area matches the stack.
        Touch.HeightRequest = viewModel.TrainingType is TrainingType.WorkoutTraining ?
                              (DeviceInfo.Platform == DevicePlatform.Android ? 170 :  
                                  (DeviceInfo.Idiom == DeviceIdiom.Phone ? 150 : 180)) 
                              : 120; 
    }
}
