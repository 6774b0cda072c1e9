/*
 * Drives a single-choice motivation list that can also hold one motivation the user typed in.
 * LoadData copies the helper's motivation items into RawRadioData, then either leaves the work to
 * the base class for self-reported data or copies values from FitnessProfileItemsList, restores
 * one custom entry and recomputes which items are selected. Choosing an item records a tracking
 * value, and choosing the typing item hides the list and opens the keyboard through a delayed
 * command. CompleteCommandHandler submits the custom entry, or falls back to the None item when
 * there is none. On resume, the data is reloaded and the list is reassigned.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Maui.Core;

namespace LORVINOR.Forms.DX.PersonalDetails.Motivation;

public partial class DXFitnessMotivationViewModel : DXFitnessRadioListBaseViewModel
{
    /// <summary>
    /// Holds the current custom item; the write-only CustomMotivation property sets it.
    /// </summary>
    private DXFitnessProfileSelectionItemViewModel _customMotivation;

    public DXFitnessProfileSelectionItemViewModel CustomMotivation
    {
        set
        {
            _customMotivation = value;
            if (value != null)
            {
                // A non-null value is appended, and the list is then reassigned as a new instance;
                // null only clears the field and leaves the list as it is.
                FitnessItemsList.Add(value);
                FitnessItemsList = new List<DXFitnessProfileSelectionItemViewModel>(FitnessItemsList);
            }
        }
    }

    public bool IsTyping
    {
        set
        {
            // Typing hides both the item list and the skip option; when typing ends, both show
            // again.
            IsFitnessItemsVisible = !value;
            ShowPageDismissSkip = !value;
        }
    }

    public ICommand ShowKeyboardCommand
    {
        set
        {
            // Each set adds one more delegate, so setting this twice makes a single invoke run the
            // command twice; each run waits 150 ms off the UI thread and checks CanExecute first.
            ShowKeyboardAction += () =>
            {
                _ = Task.Run(async () =>
                    {
                        await Task.Delay(150);
                        if (value.CanExecute(null))
                            value.Execute(null);
                    }
                );
            };
        }
    }
    
    protected override void InitRadioData()
    {
        FitnessItemsList.AddRange(
            DXRadioListViewModelHelper.Motivations.Select(x => new DXFitnessProfileSelectionItemViewModel(x) { Data = x })
        );
    }

    public override void LoadData()
    {
        // A new list, so the RawRadioData.Add below leaves the helper's collection unchanged; the
        // items are the same objects, so the Value writes below reach them too.
        RawRadioData = new List<FitnessProfileItem>(DXRadioListViewModelHelper.MotivationsFitnessProfileItems);
        if (IsSelfReported)
            base.LoadData();
        else if (FitnessProfileItemsList != null)
        {
            foreach (var x in RawRadioData)
            {
                // Check if it's a standard enum-backed profile item first
                foreach (var fitnessProfileItem in FitnessProfileItemsList)
                    if (fitnessProfileItem is DXFitnessProfileSelectionItemViewModel selectionItemViewModel &&
                        x == fitnessProfileItem.Data && selectionItemViewModel.IsCustom == false)
                    {
                        // Only non-custom items match, by == against Data, and the first match
                        // sets the value.
                        x.Value = (int)selectionItemViewModel.Experience;
                        break;
                    }
            }


            // Then check for custom profile items and add them as a separate item
            var existingMotivations = FitnessItemsList.ToList();
            foreach (var fitnessProfileItem in FitnessProfileItemsList)
            {
                // Skips every item that is not a custom Extra_Motivation entry with non-blank
                // text; the break below means only the first qualifying item is handled.
                if (fitnessProfileItem is not DXFitnessProfileSelectionItemViewModel
                    {
                        IsCustom: true, Data.Value: (int)FitnessProfileEnumMotivation.Extra_Motivation
                    } || string.IsNullOrWhiteSpace(fitnessProfileItem.Text))
                    continue;
                // Matches on trimmed text ignoring case, so " Run " matches an existing "run".
                var customMotivation = existingMotivations.FirstOrDefault(x =>
                    string.Equals(x.Text?.Trim(), fitnessProfileItem.Text?.Trim(),
                        StringComparison.InvariantCultureIgnoreCase));
                if (customMotivation is null)
                {
                    var motivation = new FitnessProfileItem
                    {
                        Key = FitnessProfileItemKey.Motivation,
                        Value = (int)FitnessProfileEnumMotivation.Extra_Motivation,
                        EnglishName = fitnessProfileItem.Text,
                    };
                    // Adding the item to RawRadioData lets the selection pass below find it.
                    RawRadioData.Add(motivation);
                    CustomMotivation = new(motivation)
                    {
                        Experience = FitnessProfileEnumMotivation.Extra_Motivation,
                        IsEnglishName = true,
                        IsCustom = true,
                        ItemViewMargin = new(0, 14),
                    };
                }
                else
                {
                    // Removing the item and setting it again moves it to the end of the list,
                    // since the setter appends.
                    FitnessItemsList.Remove(customMotivation);
                    CustomMotivation = customMotivation;
                }
                
                break;
            }

            // Update selection state
            if (IsTargetList())
            {
                foreach (var item in FitnessItemsList)
                {
                    var fitnessProfileValue = RawRadioData.FirstOrDefault(x => x == item.Data);
                    // An item is selected only when its matching raw entry has a Value above 0.
                    item.IsSelected = fitnessProfileValue != null && fitnessProfileValue.Value > 0;
                }
            }
        }
    }
    
    protected override void ResetValues()
    {
        RadioResult = FitnessProfileEnumMotivation.None;
    }
    
    protected override void SelectTargetCommandHandler(DXFitnessProfileSelectionItemViewModel selected)
    {
        // Only clears the field; the item stays in the list.
        CustomMotivation = null;
        
        if (selected.IsConnectApple)
        {
            _ = Task.Run(() =>
                FPBFeatureRestrictionHelper.HandleTargetHealthConnect(ImportFromAppleComponentViewModel.Onboarding)
            );
            return;
        }
        
        if (selected.IsConnectGoogle)
        {
            _ = Task.Run(() =>
                FPBFeatureRestrictionHelper.HandleTargetHealthConnect(ImportFromAppleComponentViewModel.Onboarding)
            );
            return;
        }

        // Items without an int Value are ignored; a Value of 0 is recorded as "None" and any other
        // value as its enum name.
        if (selected.Data is not { Value: int data })
            return;
        FitnessProfilePermissionsHelper.SetProfileTracking(
            PreferenceKey.UserMotivation,
            data == 0 ? "None" : ((FitnessProfileEnumMotivation)data).ToString()
        );

        if (selected.IsTyping)
        {
            IsTyping = true;
            // Deselects the item that matches the current RadioResult before the keyboard opens.
            foreach (var fitnessProfileSelectionItemViewModel in FitnessItemsList)
            {
                if (fitnessProfileSelectionItemViewModel.Data == RadioResult)
                    fitnessProfileSelectionItemViewModel.IsSelected = false;
            }
            ShowKeyboardAction?.Invoke();
        }
        else
        {
            IsTyping = false;
            Reset = true;
        }
    }

    private void EditCustomCommandHandler(DXFitnessProfileSelectionItemViewModel obj)
    {
        obj.IsSelected = true;
        TextChangedCommandHandler();
    }
    
    private void CompleteCommandHandler()
    {
        // For any result other than Extra_Motivation, this only restores the list and the skip
        // option; nothing is submitted.
        if (RadioResult != FitnessProfileEnumMotivation.Extra_Motivation)
        {
            IsFitnessItemsVisible = true;
            ShowPageDismissSkip = true;
            return;
        }
        TextChangedCommandHandler();
        ParentPage.DismissKeyboard();
        // With no custom entry, this acts as choosing the None item; First throws if the list has
        // no item whose Value is None.
        if (_customMotivation == null)
        {
            SelectTargetCommandHandler(
                FitnessItemsList.First(x => x.Data is { Value: (int)FitnessProfileEnumMotivation.None })
            );
            return;
        }
        RadioResult = _customMotivation.Experience;
        PerformFullPageSubmission();
    }
    
    private void TextChangedCommandHandler()
    {
        if (_customMotivation == null)
            return;
        foreach (var fitnessProfileSelectionItemViewModel in FitnessItemsList)
            fitnessProfileSelectionItemViewModel.IsSelected = false;
        _customMotivation.IsSelected = true;
    }

    protected override void ClearFitnessProfileItemsList()
    {
        base.ClearFitnessProfileItemsList();

        if (_customMotivation == null || !_customMotivation.IsCustom)
            return;
        var index = FitnessItemsList.IndexOf(_customMotivation);
        if (index >= 0)
        {
            // Only Description and Text are copied into the new item, and other properties take
            // the constructor's values; _customMotivation still refers to the old object.
            FitnessItemsList[index] = new DXFitnessProfileSelectionItemViewModel(_customMotivation.Data!)
            {
                Description = _customMotivation.Description,
                Text = _customMotivation.Text,
            };
        }
    }

    public override void OnPageCleanup()
    {
        base.OnPageCleanup();
        PreferenceKey.AppResumed.PropertyChanged -= OnAppResumed;
    }

    private void OnAppResumed(object sender, EventArgs args)
    {
        _ = Task.Run(async () =>
        {
            var retryCount = 5;
            // The same five tries of 100 ms as in the page's resume handler; the reload is skipped
            // if AppResumed never becomes true.
            while (PreferenceKey.AppResumed.Value != true && retryCount-- > 0)
                await Task.Delay(100);
            
            if (PreferenceKey.AppResumed.Value != true)
                return;
            
            LoadData();
            // Reassigns a copy of the list after the reload and recomputes HasSelections from the
            // reloaded items.
            FitnessItemsList = new List<DXFitnessProfileSelectionItemViewModel>(FitnessItemsList);
            HasSelections = FitnessItemsList.Any(x => x.IsSelected);
        });
    }
}
