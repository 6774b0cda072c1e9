/*
 * Drives the app walkthrough screen, which shows two cards whose title and description come from
 * string resources and are exposed as Items. Login goes through the state machine to the email
 * step. Explore goes to the unauthorized flow, guarded so that repeated taps start it only once at
 * a time. The item-appeared command keeps the latest carousel event args under a lock.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using PanCardView.EventArgs;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Forms.DX.Login.Models;
using BradeNor;
using BradeNor.Resources;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Login.ViewModels;

public class DXAppWalkthroughViewModel : ViewModelBase
{
    private IStateMachine _stateMachine;
    private IBlackCardGuestManager _bcgManager;
    private IOnboardRouter _onboardRouter;
    private ItemAppearedEventArgs _itemAppearedArgs;
    /// <summary>
    /// Guards writes to _itemAppearedArgs, which the carousel can raise repeatedly as cards appear.
    /// </summary>
    private readonly Lock _lock = new();
    private readonly List<AppWalkthroughItem> _walkthroughItems;
    private bool _isExploreClickHandling;
    
    public ICommand ExploreAppCommand { get; }

    public ICommand LoginCommand { get; }

    public ICommand ItemAppearedCommand { get; }

    public List<AppWalkthroughItem> Items { get; }
    
    public bool IsExploreClickHandling { get => _isExploreClickHandling; set => SetState(ref _isExploreClickHandling, value); }

    public DXAppWalkthroughViewModel(IStateMachine stateMachine, IOnboardRouter onboardRouter)
    {
        _stateMachine = stateMachine;
        _onboardRouter = onboardRouter;
        _walkthroughItems =
        [
            new AppWalkthroughItem { Title = Strings.AppWalkthroughCard1_Title, Description = Strings.AppWalkthroughCard1_Description },
            new AppWalkthroughItem { Title = Strings.AppWalkthroughCard2_Title, Description = Strings.AppWalkthroughCard2_Description }
        ];
        // Items is the same list instance as _walkthroughItems, not a copy.
        Items = _walkthroughItems;
        LoginCommand = new Command(OnLoginClicked);
        ExploreAppCommand = new Command(OnExploreClicked);
        // The typed command receives the carousel's ItemAppearedEventArgs directly as its
        // parameter.
        ItemAppearedCommand = new Command<ItemAppearedEventArgs>(OnItemAppearedHandler);
    }

    private void OnItemAppearedHandler(ItemAppearedEventArgs args)
    {
        lock (_lock)
        {
            _itemAppearedArgs = args;
        }
    }

    private async void OnLoginClicked()
    {
        await _stateMachine.NavigateToEmailAsync(true);
    }

    /// <summary>
    /// The visitor explores the app without an account; a second tap while the first is handled is ignored.
    /// </summary>
    private async void OnExploreClicked()
    {
        // The check and set both run before the first await, on the thread that handles the tap,
        // so a second tap sees the flag and returns.
        if (IsExploreClickHandling)
            return;
        IsExploreClickHandling = true;
        await _stateMachine.GoToUnauthorizedAsync();
        // The flag is cleared only after the navigation task completes, so taps stay ignored for
        // the whole navigation.
        IsExploreClickHandling = false;
    }
}
