using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX;
using BradeNor;
using BradeNor.Services;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public abstract class DXFitnessProfileBuilderViewModelBase : ViewModelBase
{
    private readonly int _stepsAmount;

    protected abstract ProfileBuilderStep ProfileBuilderStep { get; }
    private CancellationTokenSource? _updateCancellationTokenSource;
    protected CancellationToken UpdateCancellationToken { get; private set; }
    
    private readonly FitnessProfilePresentationMode _presentationMode;
    private readonly IDialogService _dialogService;
    private bool _isLoading;
    private DataValidationState _dataState;

    public ICommand SkipCommand { get; }
    public ICommand SaveCommand { get; }

    protected DXFitnessProfileBuilderViewModelBase()
    {
        _dialogService = ServiceLocator.GetService<IDialogService>();
        SkipCommand = new DelegateCommand(async () => await SkipHandler(ResetHandler));
        SaveCommand = new DelegateCommand(async () => await SaveHandler());
    }

    /// <summary>
    /// Resets data when profile has not been completed
    /// </summary>
    /// <returns>Returns true if action can be executed</returns>
    protected abstract Task<bool> ResetHandler();

    /// <summary>
    /// Save non-empty data that has changed
    /// </summary>
    /// <returns>Returns true if action can be executed</returns>
    protected abstract Task<bool> SaveHandler();

    /// <summary>
    /// Reads the step's data for the page that shows it.
    /// </summary>
    public virtual void LoadData() { }

    public FitnessProfilePresentationMode PresentationMode => _presentationMode;

    protected IDialogService DialogService => _dialogService;

    #region Texts

    public string PageTitle => PresentationMode == FitnessProfilePresentationMode.ProfileBuilder ? Texts.ProfileBuilderPageTitle : Texts.ManualFitnessProfilePageTitle;
    public string SaveButtonText => Texts.ProfileBuilderCompleteProfile;
    public string ToolbarItemText => Texts.FitnessProfileBuilderToolbarItemText;

    #endregion

    #region Visibility
    
    public virtual bool IsSaveButtonVisible => false;

    #endregion

    #region Loader
    
    /// <summary>
    /// Sets the loading state of the fitness profile builder view model.
    /// </summary>
    public bool IsLoading
    {
        set => IfPropertyChanged(value, () => _isLoading, v => _isLoading = v);
    }

    #endregion

    #region User Selection Data State

    /// <summary>
    /// Represents the data state for a user's selection.
    /// </summary>
    public DataValidationState DataState
    {
        set => IfPropertyChanged(value, () => _dataState, v => _dataState = v);
    }

    #endregion

    #region Do handlers

    /// <summary>
    /// Method to be called when we changed model and we need to refresh data on screen
    /// </summary>
    /// <param name="action">to perform activity on UI</param>

    protected void ProcessRequest(Action action)
    {
        // Cancel any ongoing update operation
        _updateCancellationTokenSource?.Cancel();
        // A fresh source per request means only the latest action's token stays live; earlier work
        // sees cancellation through its own token.
        _updateCancellationTokenSource = new CancellationTokenSource();
        // Subclasses read this token inside the action, so it must be replaced before the action
        // runs.
        UpdateCancellationToken = _updateCancellationTokenSource.Token;
        action();
    }
    #endregion

    #region Init
    
    /// <summary>
    /// Sets the data state based on the initial selected fitness item.
    /// </summary>
    public void SetDataState(DXFitnessProfileSelectionItemViewModel initialSelectedFitnessItem)
    {
        // A null initial selection marks the data as empty; any selection counts as valid.
        DataState = initialSelectedFitnessItem != null ? DataValidationState.Ok : DataValidationState.Empty;
    }

    #endregion

    #region Handlers

    private async Task<bool> SkipHandler(Func<Task<bool>> func)
    {
        // Only the AddBackground step shows the global busy state; other steps use just the local
        // loader.
        var isBusyState = ProfileBuilderStep == ProfileBuilderStep.AddBackground
            ? IsBusyStates.SkippingProfileBuilder
            : IsBusyStates.None;

        if (isBusyState != IsBusyStates.None)
        {
            ServiceLocator.GetService<IBusyService>().SetState(isBusyState);
        }
        IsLoading = true;
        // IsLoading and the busy state are reset even if func throws.
        try
        {
            return await func();
        }
        finally
        {
            IsLoading = false;

            // The busy state is cleared only if this method set it, so other owners of the busy
            // service are left alone.
            if (isBusyState != IsBusyStates.None)
            {
                ServiceLocator.GetService<IBusyService>().SetState(IsBusyStates.None);
            }
        }
    }
    #endregion
}
