/*
 * Backs the profile builder bottom popup, which has three exits: get started, remind me later and
 * close. Every exit stores a shown state for the ProfileBuilder location under the current user
 * before dismissing the modal. Only get started goes on to the builder's select-goal page.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Services;
using BradeNor;
using BradeNor.Utils;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.ViewModels;

public class DXProfileBuilderBottomPopupViewModel : ViewModelBase
{
    private readonly INativeUIService _nativeService;
    private readonly IUserManager _userManager;
    private readonly PopupShownHelper _popupShownHelper;
    private readonly IDialogService _dialogService;
    
    #region Texts

    public string GetStartedText => Texts.ProfileBuilderPersonalizeExperienceGetStarted;
    public string RemindMeLaterText => Texts.ProfileBuilderPersonalizeExperienceRemindMeLater;
    public string ProfileBuilderPopupTitle => Texts.ProfileBuilderPopup;

    #endregion

    #region Commands

    public ICommand GetStartedCommand { get; }
    public ICommand RemindLaterCommand { get; }
    public ICommand CloseCommand { get; }

    #endregion

    #region Constructors

    public DXProfileBuilderBottomPopupViewModel()
    {
        _nativeService = ServiceLocator.GetService<INativeUIService>();
        _userManager = ServiceLocator.GetService<IUserManager>();
        _dialogService = ServiceLocator.GetService<IDialogService>();
        GetStartedCommand = new DelegateCommand(async () => await GetStartedHandlerAsync());
        RemindLaterCommand = new DelegateCommand(RemindLaterHandler);
        CloseCommand = new DelegateCommand(CloseHandler);

        // This is built after _userManager is resolved because it needs the user id, which makes
        // the stored state per user.
        _popupShownHelper = new PopupShownHelper(_userManager.UserId);
    }

    #endregion

    #region Handlers

    /// <summary>
    /// Starts the fitness profile building process and navigates to the select goal page with bottom popup state.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task GetStartedHandlerAsync()
    {
        _popupShownHelper.PersistShown(PopupDetails.Location.ProfileBuilder);
        // The pop is awaited so the modal is closed before navigating. The state passed records
        // that select-goal was reached from the bottom popup, the same state the
        // personalize-experience start uses.
        await _dialogService.PopModalAsync();

        var navigationParameters = new Dictionary<string, object?>
        {
            { NavigationParameter.FitnessProfileBuilderState, new SelectGoalPageState(SelectGoalFrom.BottomPopup) }
        };

        await _dialogService.NavigateAsync(
            $"{NavigationPage.FitnessProfileBuilderPage.GetPageIdentifier()}/{NavigationPage.SelectGoalPage.GetPageIdentifier()}",
            navigationParameters);
    }
    
    private void RemindLaterHandler()
    {
        // This differs from Close only by passing show: true, so remind later stores a different
        // state for this location than a plain dismissal. The pop is not awaited, so the handler
        // returns before the modal closes.
        _popupShownHelper.PersistShown(PopupDetails.Location.ProfileBuilder, show: true);
        _dialogService.PopModalAsync();
    }

    private void CloseHandler()
    {
        _popupShownHelper.PersistShown(PopupDetails.Location.ProfileBuilder);
        // This uses the default show argument, storing the same state as get started but without
        // navigating.
        _dialogService.PopModalAsync();
    }
    #endregion
}
