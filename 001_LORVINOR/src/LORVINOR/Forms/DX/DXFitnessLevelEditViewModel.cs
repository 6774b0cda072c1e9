using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.Utilities;
using static LORVINOR.Core.FeatureFlags;

namespace LORVINOR.Forms.DX;

public class DXFitnessLevelEditViewModel : DXFitnessRadioListBaseViewModel
{
    protected override void InitRadioData()
    {
        base.InitRadioData();

        if (IsExerciseFrequencyEntryFlagEnabled)
        {
            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_10_21,
                CompletionMetric = 10,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.EF,
            });

            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_22_33,
                CompletionMetric = 22,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.ADV,
            });
        }

        mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
        {
            Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_34_44,
            CompletionMetric = 34,
            Type = Premium.Models.FitnessProfile.FitnessLevelEnum.INV,
        });

        if (IsExerciseFrequencyEntryFlagEnabled)
        {
            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_45_50,
                CompletionMetric = 45,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.FM,
            });

            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_51_56,
                CompletionMetric = 51,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.ATH,
            });

            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Selection_57_65,
                CompletionMetric = 57,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.DEV,
            });
        }
        if (!IsExerciseFrequencyEntryFlagEnabled)
        {
            mutableFitnessItemsList.Add(new DXFitnessProfileSelectionItemViewModel
            {
                // this value ends up in database. Please do not edit, just ignore spelling errors.
                Description = Pres.Profile_FitnessProfile_FitnessLevel_Seletion_45_plus,
                CompletionMetric = 45,
                Type = Premium.Models.FitnessProfile.FitnessLevelEnum.FM,
            });

        }
    }

    public override async void LoadData()
    {
        await using (LoadingDialogServices($"{nameof(DXFitnessLevelEditViewModel)}_{nameof(LoadData)}"))
        {
            await Task.Run(() => UpdateViewModelFromFitnessModel());
            InitRadioData();
            await this.Realm.Refresh();

            UpdateSelectedItem();

            IsEditMode = AssociatedPageType == DXFitnessProfileEdit.FitnessEdit.EditFitness;
        }

        HasLoadedOnceBefore = true;
    }
}
