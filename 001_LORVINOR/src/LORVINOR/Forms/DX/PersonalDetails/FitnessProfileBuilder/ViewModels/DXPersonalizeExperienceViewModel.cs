/*
 * Backs the personalize-experience modal, where both closing and starting record, per user, that
 * the popup was shown before the modal is dismissed. Starting also opens the fitness profile
 * builder at its select-goal page.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Services;
using BradeNor;
using BradeNor.Utils;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.ViewModels;

public class DXPersonalizeExperienceViewModel : ViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly PopupShownHelper _popupShownHelper;
    private readonly IDialogService _dialogService;

    #region Texts

    public string GetStartedText => Texts.ProfileBuilderPersonalizeExperienceGetStarted;
    public string PersonalizePopupTitle => Texts.ProfileBuilderPersonalizePopup;

    #endregion

    #region Commands

    public ICommand? CloseCommand { get; }
    public ICommand StartCommand { get; }

    #endregion

    #region Constructors

    public DXPersonalizeExperienceViewModel()
    {
        _userManager = ServiceLocator.GetService<IUserManager>();
        _dialogService = ServiceLocator.GetService<IDialogService>();
        CloseCommand = new DelegateCommand(CloseHandler);
        // The helper is keyed by the user id read here, so the stored shown state belongs to the
        // user signed in when this view model is created.
        _popupShownHelper = new PopupShownHelper(_userManager.UserId);
        StartCommand = new DelegateCommand(async () => await StartHandlerAsync());
    }

    #endregion

    #region Handlers
    
    private void CloseHandler()
    {
        _popupShownHelper.PersistShown(PopupDetails.Location.PersonalizeExperience);
        _dialogService.PopModalAsync();
    }
    
    /// <summary>
    /// Starts the fitness profile building process and navigates to the select goal page with bottom popup state.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task StartHandlerAsync()
    {
        _popupShownHelper.PersistShown(PopupDetails.Location.PersonalizeExperience);
        // Awaiting the pop means navigation begins only after the modal is gone. The route pairs
        // the builder page with the select-goal page, and the state marks the entry as coming from
        // the bottom popup.
        await _dialogService.PopModalAsync();

        var navigationParameters = new Dictionary<string, object?>
        {
            { NavigationParameter.FitnessProfileBuilderState, new SelectGoalPageState(SelectGoalFrom.BottomPopup) }
        };

        await _dialogService.NavigateAsync($"{NavigationPage.FitnessProfileBuilderPage.GetPageIdentifier()}/{NavigationPage.SelectGoalPage.GetPageIdentifier()}", navigationParameters);
    }
    #endregion
}
