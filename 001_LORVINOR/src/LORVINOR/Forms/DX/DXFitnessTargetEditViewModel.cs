/*
 * Builds the radio list of workout targets from five exercise categories looked up in the Realm
 * store. LoadData reads the fitness model on a background thread, then builds the rows, refreshes
 * the Realm and marks the current selection. The cardio wording depends on one feature flag, and a
 * Metcon row is added only when another flag is on. Each row's CompletionMetric carries the
 * category id, and its Type carries the matching target enum.
 */
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.Utilities;
using static LORVINOR.Core.FeatureFlags;

namespace LORVINOR.Forms.DX;

public class DXFitnessTargetEditViewModel : DXFitnessRadioListBaseViewModel
{
    protected override void InitRadioData()
    {
        base.InitRadioData();

        // With ExerciseFrequencyFlagEnabled off, the cardio row shows the general fitness-target
        // text instead of the cardio-specific text.
        var cardioDescription = ExerciseFrequencyFlagEnabled ? Pres.Profile_FitnessProfile_FitnessTarget_Seletion_Cardio : Pres.Profile_FitnessProfile_FitnessTarget;

        // The order in this list matters, because the rows below read the categories by index: 0
        // Strength, 1 Power, 2 HIIT, 3 Cardio, 4 Metcon.
        var categories = new List<LORVINOR.Core.Interfaces.Realm.IExerciseCategory>
        {
            this.Realm.GetExerciseCategory(LORVINOR.Core.Constants.ExerciseCategory.StrengthConstants.Id),
            this.Realm.GetExerciseCategory(LORVINOR.Core.Constants.ExerciseCategory.PowerConstants.Id),
            this.Realm.GetExerciseCategory(LORVINOR.Core.Constants.ExerciseCategory.HiitConstants.Id),
            this.Realm.GetExerciseCategory(LORVINOR.Core.Constants.ExerciseCategory.CardioConstants.Id),
            this.Realm.GetExerciseCategory(LORVINOR.Core.Constants.ExerciseCategory.MetconConstants.Id),
        };
        // With a current goal that is none of these categories, no rows are added and the list stays
        // as the base left it.
        var activeCategory = GetCurrentWorkoutGoalViaCategories(categories);
        if (activeCategory is null)
        {
            return;
        }

        // The category id is cast to uint to fill CompletionMetric. This is the value each row is
        // identified by.
        mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
        {
            Description = Pres.Profile_FitnessProfile_FitnessTarget_Seletion_Strength,

            CompletionMetric = (uint)categories[0].ExerciseCategoryId,
            Type = Premium.Models.FitnessProfile.FitnessTargetEnum.Strength,
        });

        mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
        {
            Description = Pres.Profile_FitnessProfile_FitnessTarget_Seletion_Power,
            CompletionMetric = (uint)categories[1].ExerciseCategoryId,
            Type = Premium.Models.FitnessProfile.FitnessTargetEnum.Power,
        });

        mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
        {
            Description = Pres.Profile_FitnessProfile_FitnessTarget_Seletion_HIIT,
            CompletionMetric = (uint)categories[2].ExerciseCategoryId,
            Type = Premium.Models.FitnessProfile.FitnessTargetEnum.HIIT,
        });

        mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
        {
            Description = cardioDescription,
            CompletionMetric = (uint)categories[3].ExerciseCategoryId,
            Type = Premium.Models.FitnessProfile.FitnessTargetEnum.Cardio
        });

        // Metcon is fetched in every case but gets a row only when IsMetconRoutineFeatureEnabled
        // is set. Otherwise the list has four rows.
        if (IsMetconRoutineFeatureEnabled)
        {
            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessTarget_Seletion_Metcon,
                CompletionMetric = (uint)categories[4].ExerciseCategoryId,
            Type = Premium.Models.FitnessProfile.FitnessTargetEnum.Metcon,
            });
        }
    }

    /// <summary>
    /// The order of steps matters. The model is read first on a background thread. The rows are
    /// then built, and UpdateSelectedItem runs last so that the rows it marks already exist.
    /// </summary>
    public override async void LoadData()
    {
        await using (LoadingDialogServices($"{nameof(DXFitnessTargetEditViewModel)}_{nameof(LoadData)}"))
        {
            await Task.Run(() => UpdateViewModelFromFitnessModel());
            // InitRadioData appends rows and does not clear the list first.
            InitRadioData();
            await this.Realm.Refresh();
            UpdateSelectedItem();

            // The list is editable only when the page was opened for the full fitness edit.
            IsEditMode = AssociatedPageType == DXFitnessProfileEdit.FitnessEdit.EditFitness;
        }

        // This is set only after the loading dialog scope has been disposed, and only if none of
        // the steps above threw.
        HasLoadedOnceBefore = true;
    }
}
