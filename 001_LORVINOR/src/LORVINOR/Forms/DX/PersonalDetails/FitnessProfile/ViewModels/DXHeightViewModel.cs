/*
 * Drives a height edit card by sending typed text and unit changes to ServiceRequests, then
 * rewriting the card's title, description, icon and commands for the unit and setting the save
 * prompt. Every property change rebuilds the entry command, so it matches the current
 * IsConvertedInch flag and loading state. Inch heights get a convert command and a reset command,
 * while centimetre heights get a decimal keyboard and no description.
 */
using System.Windows.Input;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public partial class DXHeightViewModel : DXHeightWeightViewModelBase
{
    /// <summary>
    /// Write-only; setting a unit goes straight to ChangeHeightUnitHandler.
    /// </summary>
    public HeightUnits SelectedHeightUnit
    {
        set => ChangeHeightUnitHandler(value);
    }

    protected override void ResetCard()
    {
        // IsDirty is read before the base reset runs, so the enter-height prompt is shown only
        // when the card had edits at that moment.
        bool isDirty = IsDirty;
        base.ResetCard();
        if (isDirty)
        {
            InfoCardMessage = ResourceHelper.Instance.GetString("Lbl_EnterYourHeight", "Enter your height");
        }
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        // Runs on every property change, so the entry command is rebuilt from the current
        // conversion flag and loading state.
        OnEntryTextChanged();

        if (InfoCardEditModel != null && propertyName == nameof(InfoCardEditModel))
        {
            InfoCardEditModel.IsEnableEntryTextChanged = InfoCardEditModel.IsEnableEntryTextChanged;
        }

        base.OnPropertyChanged(propertyName);
    }

    private void OnEntryTextChanged()
    {
        // For plain entry, the card is dirty when the text differs from IsDirtyValue, and the
        // typed text goes as is to the service and card. For converted-inch entry, dirty is set
        // only once and needs a valid centimetre conversion, and the card shows the height the
        // service returns.
        ICommand onEntryTextChangedCommand = !InfoCardEditModel.IsConvertedInch
            ? new SyncCommand(() =>
                {
                    IsDirty = HeightStr != IsDirtyValue;
                    ServiceRequests.UpdateHeight(HeightStr, InfoCardEditModel.HeightUnit);
                    ChangedHandler(HeightStr, InfoCardEditModel.HeightUnit);

                    // Save Changed to Show the Save Button
                    UpdateCard(HeightStr, InfoCardEditModel.HeightUnit);
                })
            : new AsyncCommand(async () =>
                {
                    if (!IsDirty)
                    {
                        IsDirty = IsConvertCentimeterValid(HeightStr) && HeightStr != IsDirtyValue;
                    }

                    IsLoadingInConversion = true;
                    string newHeight =
                        await ServiceRequests.UpdateHeightAsync(HeightStr, InfoCardEditModel.HeightUnit);
                    ChangedHandler(newHeight, InfoCardEditModel.HeightUnit);
                    IsLoadingInConversion = false;

                    // Save Changed to Show the Save Button
                    UpdateCard(newHeight, InfoCardEditModel.HeightUnit);
                });

        // The delay wrapper is used only while editing. For example, a 2-second wait outside
        // FirstFetch and Completed is delayed, but a wait of 0, or either of those states, runs
        // the command at once.
        InfoCardEditModel.OnEntryTextChangedCommand = (SecondsToWaitAfterTextChange > 0 &&
            LoadingStates != LoadingStates.FirstFetch && LoadingStates != LoadingStates.Completed)
            ? new DXAsyncDelayCommand(SecondsToWaitAfterTextChange, onEntryTextChangedCommand)
            : onEntryTextChangedCommand;
    }

    private void ChangeHeightUnitHandler(HeightUnits heightUnit)
    {
        // The service returns the height in the new unit, which then rewrites the card.
        HeightModel updatedHeight = ServiceRequests.UpdateHeightUnit(heightUnit);
        ChangedHandler(updatedHeight.Height, heightUnit);
    }

    private void ChangedHandler(string heightStr, HeightUnits heightUnit)
    {
        switch (heightUnit)
        {
            // Inch mode shows the icon and unit hint and turns on entry change handling.
            case HeightUnits.Inch:
                {
                    InfoCardEditModel.IsVisibleIconImage = true;
                    InfoCardEditModel.Description = ResourceHelper.Instance.GetString("see_non_imperial",
                        "If you prefer to use our standard units of measurement, please change the unit of measurement in Account Settings.");
                    InfoCardEditModel.IsEnableEntryTextChanged = true;

                    ICommand onConvertCommand = new AsyncCommand(async () =>
                    {
                        IsLoadingInConversion = true;
                        await ServiceRequests.ConvertHeightAsync();
                        string inches = ServiceRequests.GetHeightInches;
                        InfoCardEditModel.Title = inches;
                        IsLoadingInConversion = false;

                        UpdateCard(InfoCardEditModel.Title, InfoCardEditModel.HeightUnit);
                    });

                    // Title is set before the delay check, because an empty title makes the
                    // convert command run without delay.
                    InfoCardEditModel.Title = heightStr;

                    InfoCardEditModel.OnIsConvertedCommand = (SecondsToWaitAfterTextChange > 0 &&
                            LoadingStates != LoadingStates.FirstFetch &&
                            LoadingStates != LoadingStates.Completed &&
                                InfoCardEditModel.Title != string.Empty)
                        ? new DXAsyncDelayCommand(SecondsToWaitAfterTextChange, onConvertCommand)
                        : onConvertCommand;

                    // When the conversion flag changes, this clears the dirty state and the title
                    // and turns off entry change handling.
                    ICommand onIsConvertedChangedCommand = new SyncCommand(() =>
                    {
                        IsDirty = false;
                        InfoCardEditModel.Title = string.Empty;
                        InfoCardEditModel.IsEnableEntryTextChanged = false;
                    });

                    InfoCardEditModel.OnIsConvertedChangedCommand = onIsConvertedChangedCommand;

                    break;
                }
            case HeightUnits.Centimeter:
                {
                    InfoCardEditModel.IsVisibleIconImage = false;
                    InfoCardEditModel.Description = string.Empty;
                    InfoCardEditModel.IsEnableEntryTextChanged = false;
                    InfoCardEditModel.Title = heightStr;
                    InfoCardEditModel.KeyboardInputType = KeyboardInputTypes.IntegerDecimal;

                    break;
                }
            // Any other unit leaves the card as it was, logs the unit and alerts the user.
            default:
                PFLog.Instance.Error($"Height not converted. Error: {heightUnit} not converted");
                NotificationRequester.ShowNotificationAlert();
                break;
        }
    }

    private void UpdateCard(string heightStr, HeightUnits heightUnit)
    {
        // Non-empty text shows the save prompt and stores the height. Null or empty text falls
        // back to ResetCard, which restores the enter-height prompt only if the card was dirty.
        if (!string.IsNullOrEmpty(heightStr))
        {
            InfoCardMessage = ResourceHelper.Instance.GetString("lbl_save_change", "Save changes?");
            this.HeightStr = heightStr;
        }
        else
        {
            ResetCard();
        }
    }
}
