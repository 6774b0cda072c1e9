/*
 * Sets up the fitness profile edit page for one screen type. It logs a "fitness_edit_screen"
 * analytics event whose content names the screen, then picks a view model for that type; three
 * types choose between two view models on a feature flag. For every type except EditFitness it
 * calls that view model's LoadData. LoadData is not awaited here, so the constructor can return
 * before the data has loaded.
 */
using LORVINOR.Core.Interfaces.Realm;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.FirebaseAnalytics.Models;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using static LORVINOR.Core.FeatureFlags;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileEdit : PersonalDetails.FitnessProfile.Views.FitnessProfileBuilderPageBase
{
    /// <summary>
    /// Picks which editor the page hosts. The constructor maps each value to an analytics label and
    /// to a view model.
    /// </summary>
    public enum FitnessEdit
    {
        EditFitness = 0,
        AddEditObstacle = 1,
        AddEditEquipment = 2,
        AddEditLifestyle = 3,
        AddEditTarget = 4,
    }

    public DXFitnessProfileEdit(FitnessEdit screenType, LORVINOR.Core.FitnessProfilePresentationMode presentationMode = LORVINOR.Core.FitnessProfilePresentationMode.Default)
        : base(EditProfileFitness, new ViewModels.DXFitnessProfileGeneralViewModel())
    {
        InitializeComponent();

        // An undefined enum value logs an empty content string here and then throws in the view
        // model switch below.
        FirebaseAnalyticsService.LogEvent($"fitness_edit_screen", new FitnessLogEvent()
        {
            Content = screenType switch
            {
                FitnessEdit.EditFitness => "full edit",
                FitnessEdit.AddEditObstacle => "Obstacle frequency selection",
                FitnessEdit.AddEditEquipment => "Equipment selection",
                FitnessEdit.AddEditLifestyle => "Lifestyle Selection",
                FitnessEdit.AddEditTarget => "target selection",

                _ => string.Empty,
            },
        });

        // An undefined screenType throws ArgumentOutOfRangeException at this point, after the
        // analytics event has already been logged.
        BindingContext = screenType switch
        {
            FitnessEdit.EditFitness => new DXFitnessProfileEditViewModel(presentationMode),
            FitnessEdit.AddEditObstacle => new DXFitnessObstacleFrequencyViewModel(),
            FitnessEdit.AddEditEquipment => ExerciseFrequencyFlagEnabled ? new DXFitnessEquipmentViewModel() : new DXFitnessEditEquipmentViewModel(),
            FitnessEdit.AddEditLifestyle => ExerciseFrequencyFlagEnabled ? new DXFitnessLifestyleViewModel() : new DXFitnessEditLifestyleViewModel(),
            FitnessEdit.AddEditTarget => ExerciseFrequencyFlagEnabled ? new DXFitnessTargetEditViewModel() : new DXFitnessTargetEditViewModel(),

            _ => throw new ArgumentOutOfRangeException(nameof(screenType)),
        };
        switch (screenType)
        {
            // this viewModel is a wrapper around all of the fitness items (target, level, equipment, etc) and does not have
            // it's own data to manage, so we don't call LoadData for it.
            case FitnessEdit.EditFitness:
                break;
            default:
                // LoadData runs only when the binding context is a
                // DXFitnessProfileBuilderViewModelBase; otherwise nothing is loaded and no error
                // is raised.
                if ((BindingContext as DXFitnessProfileBuilderViewModelBase) is LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels.DXFitnessProfileBuilderViewModelBase viewModel)
                {
                    viewModel.LoadData();
                }
                break;
        }
    }
}
