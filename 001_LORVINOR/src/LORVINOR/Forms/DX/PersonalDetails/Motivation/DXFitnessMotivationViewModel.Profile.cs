using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.PersonalDetails.Motivation;

/// <summary>
/// The motivation edit: the listed motivations and the one the member typed in, with the member's own
/// picked; the motivation picked is kept by the backend as the member's.
/// </summary>
public partial class DXFitnessMotivationViewModel
{
    readonly IPFX _pfxService = ServiceLocator.GetService<IPFX>();
    List<DXFitnessProfileSelectionItemViewModel> _fitnessItemsList = [];
    bool _isFitnessItemsVisible = true;
    bool _showPageDismissSkip = true;
    bool _hasSelections;

    public DXFitnessMotivationViewModel()
    {
        SelectCommand = new Command<DXFitnessProfileSelectionItemViewModel>(Select);
        PreferenceKey.AppResumed.PropertyChanged += OnAppResumed;

        InitRadioData();
        var motivation = _pfxService.GetUserProfile()?.FitnessProfile?.Motivation;
        if (!string.IsNullOrWhiteSpace(motivation))
        {
            var listed = DXRadioListViewModelHelper.MotivationsFitnessProfileItems.FirstOrDefault(m => m.EnglishName == motivation);
            mutableFitnessItemsList.Add(listed is null
                ? new DXFitnessProfileSelectionItemViewModel(new FitnessProfileItem
                    {
                        Key = FitnessProfileItemKey.Motivation, Value = (int)FitnessProfileEnumMotivation.Extra_Motivation
                    })
                    { Text = motivation, IsCustom = true }
                : new DXFitnessProfileSelectionItemViewModel(listed));
        }
        LoadData();

        foreach (var item in FitnessItemsList)
            item.IsSelected = item.Text == motivation;
        RadioResult = FitnessItemsList.FirstOrDefault(i => i.IsSelected)?.Experience ?? FitnessProfileEnumMotivation.None;
        HasSelections = FitnessItemsList.Any(x => x.IsSelected);
    }

    /// <summary>
    /// The rows the list shows.
    /// </summary>
    public List<DXFitnessProfileSelectionItemViewModel> FitnessItemsList
    {
        get => _fitnessItemsList;
        set => SetProperty(ref _fitnessItemsList, value);
    }

    /// <summary>
    /// The list's entries with what the member picked.
    /// </summary>
    protected List<FitnessProfileItem> RawRadioData { get; set; }

    /// <summary>
    /// The motivation picked.
    /// </summary>
    protected FitnessProfileEnumMotivation RadioResult { get; set; }

    /// <summary>
    /// Whether the member's profile was typed in by them rather than kept by the backend.
    /// </summary>
    protected bool IsSelfReported { get; set; }

    public bool IsFitnessItemsVisible
    {
        get => _isFitnessItemsVisible;
        set => SetProperty(ref _isFitnessItemsVisible, value);
    }

    public bool ShowPageDismissSkip
    {
        get => _showPageDismissSkip;
        set => SetProperty(ref _showPageDismissSkip, value);
    }

    public bool HasSelections
    {
        get => _hasSelections;
        set => SetProperty(ref _hasSelections, value);
    }

    /// <summary>
    /// A pick that ends the typing of the member's own motivation.
    /// </summary>
    public bool Reset { get; set; }

    /// <summary>
    /// Opens the keyboard for the member's own motivation.
    /// </summary>
    protected Action ShowKeyboardAction { get; set; }

    /// <summary>
    /// The page the list shows on.
    /// </summary>
    public FitnessProfileBuilderPageBase ParentPage { get; set; }

    /// <summary>
    /// A tap on a row picks it alone.
    /// </summary>
    public ICommand SelectCommand { get; }

    /// <summary>
    /// The list of the fitness target is the one whose rows show the entries picked.
    /// </summary>
    protected bool IsTargetList() => false;

    void Select(DXFitnessProfileSelectionItemViewModel selected)
    {
        foreach (var item in FitnessItemsList)
            item.IsSelected = item == selected;
        RadioResult = selected.Experience;
        HasSelections = true;
        SelectTargetCommandHandler(selected);
    }

    protected void PerformFullPageSubmission() => SaveCommand.Execute(null);

    /// <summary>
    /// Keeps the motivation picked, then the page closes. Nothing picked is not saved.
    /// </summary>
    protected override async Task<bool> SaveHandler()
    {
        var selected = FitnessItemsList.FirstOrDefault(i => i.IsSelected);
        if (selected is null)
            return false;
        var response = await _pfxService.SaveFitnessProfile(null, default, null, default, selected.Text);
        if (!response.HasValue)
        {
            await DialogService.ShowAlertAsync(Texts.ManualFitnessProfilePageTitle, response.ExtendedData?.ToString(), BradeNor.Resources.Strings.General_OkText, false, this);
            return false;
        }
        await MainThread.InvokeOnMainThreadAsync(() => PopModalAsync(true));
        return true;
    }
}
