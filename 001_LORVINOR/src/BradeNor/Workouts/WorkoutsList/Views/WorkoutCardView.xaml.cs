/*
 * Card view whose Command and CommandParameter are bindable properties; the CLR wrappers only set
 * them, so their values are read through the bindable properties.
 */
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using System.Windows.Input;
using LORVINOR.Forms;

namespace BradeNor.Workouts.WorkoutsList.Views;

public partial class WorkoutCardView : VerticalStackLayout
{
    public ICommand Command
    {
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        set => SetValue(CommandParameterProperty, value);
    }

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(WorkoutCardView));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(WorkoutCardView));

    public WorkoutCardView()
    {
        InitializeComponent();
    }
}
