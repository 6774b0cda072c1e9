using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Workouts;

namespace LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

public partial class PredefinedRoutineViewModel
{
    ICommand _navigateToDetailsPageCommand;

    /// <summary>
    /// A card of a landing row: tapping it runs the row's command with the card.
    /// </summary>
    public PredefinedRoutineViewModel(PredefinedRoutine routine, ICommand selectCommand) : this(routine)
    {
        Command = selectCommand;
    }

    public ICommand Command { get; }

    /// <summary>
    /// How the card's row shows its cards.
    /// </summary>
    public WorkoutCollectionDisplayType DisplayType => _displayType;

    public PredefinedRoutineViewModel Self => this;

    /// <summary>
    /// Opens the workout's details.
    /// </summary>
    public ICommand NavigateToDetailsPageCommand => _navigateToDetailsPageCommand ??= new Command(() => _ = WorkoutsNavigation.OpenWorkoutAsync(Routine));

    /// <summary>
    /// The call to action on the card ("Start" for a member on the free plan).
    /// </summary>
    public string CtaSkin { get; set; }

    /// <summary>
    /// A premium workout is open only to a member on a premium plan.
    /// </summary>
    public bool IsUnlockedContent => !Routine.IsPremium || DependencyContainer.Resolve<IUserManager>().IsPremium;

    public string WorkoutId => Routine.Id;

    public string MasterRoutineId => Routine.Id;

    public string WorkoutCollectionId => Routine.Category.FirstOrDefault();

    public string Equipment => string.Join(", ", Routine.Equipment);

    public string DefaultLanguage => "en";

    public string WorkoutLevel => Routine.Level;

    public string WorkoutTag => tags?.FirstOrDefault();

    public string ProgramName => Routine.ProgramName ?? string.Empty;

    /// <summary>
    /// The card's colours by the kind of training: its label and the gradient behind it.
    /// </summary>
    public Color LabelColor => TrainingType == TrainingType.Nutrition ? Colors.Black : Colors.White;

    public Color GradientLight => TrainingType == TrainingType.Nutrition ? Colors.LightGreen : Colors.MediumPurple;

    public Color GradientDark => TrainingType == TrainingType.Nutrition ? Colors.DarkGreen : Colors.Indigo;

    public override string ToString() => Name;
}
