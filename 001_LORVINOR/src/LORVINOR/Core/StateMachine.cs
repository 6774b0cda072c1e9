using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.DX.LinkMembership.Views;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;
using CommunityToolkit.Maui.Views;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's state machine: it holds the current state and tells its listeners each state it enters.
    /// </summary>
    public class StateMachine : IStateMachine
    {
        public static StateMachine Instance { get; } = new();

        public event EventHandler<EventArg<StateChangeEventArgument>> StateEntered;

        public object Current { get; private set; } = AppState.None;

        public AppState AppState { get; private set; } = AppState.None;

        const string ExploringKey = "IsExploringApp";

        public object CurrentEvent { get; private set; }

        public bool IsExploring => Microsoft.Maui.Storage.Preferences.Get(ExploringKey, false);

        public Task<bool> CheckGuard(object state, object stateEvent) =>
            Task.FromResult(state is LoggedInState || state is LORVINOR.Core.AppState appState && appState is not (LORVINOR.Core.AppState.None or LORVINOR.Core.AppState.Onboard));

        public Task GoToUnauthorizedAsync()
        {
            Microsoft.Maui.Storage.Preferences.Set(ExploringKey, true);
            MoveToState(AppState.Onboard);
            return Task.CompletedTask;
        }

        public Task<AppState> GetAppState() => Task.FromResult(AppState);

        /// <summary>
        /// The club and club software client of the member's join, as the join flow keeps them.
        /// </summary>
        public AppSolutionContext AppSolutionContext { get; } = new();

        public Task<StateMachineState> GetState() => Task.FromResult(new StateMachineState(AppState, AppSolutionContext));

        /// <summary>
        /// Enters the state and tells the listeners; an <see cref="AppState"/> also becomes the app's state.
        /// </summary>
        public void MoveToState(object state)
        {
            var oldState = Current;
            Current = state;
            if (state is AppState appState)
                AppState = appState;
            if (state is LoggedInState)
                Microsoft.Maui.Storage.Preferences.Remove(ExploringKey);
            CurrentEvent = new StateChangeEventArgument(oldState, state);
            StateEntered?.Invoke(this, new EventArg<StateChangeEventArgument>((StateChangeEventArgument)CurrentEvent));
        }

        public Task NavigateToEmailAsync(bool animated) => Shell.Current.Navigation.PushAsync(new FormsLogin(), animated);

        public Task GoToLinkMembershipPreviewAsync() => Shell.Current.Navigation.PushAsync(new DXLinkMembershipPreviewPage());

        /// <summary>
        /// The step that leads to a linked membership: the membership's barcode and zip code, asked over the page.
        /// </summary>
        public Task GoToLinkMembershipSuccessAsync() => Shell.Current.CurrentPage.ShowPopupAsync(new DXLinkMembershipCheckPopup());

        /// <summary>
        /// Joining a club starts where the side menu's Join club item starts it.
        /// </summary>
        public Task GoToJoinClubFormAsync() => this.GoToJoinClubPreviewAsync();

        /// <summary>
        /// The authorized state starts at the member's root, made anew as a completed sign-in makes it.
        /// </summary>
        public Task GoToAuthorizedAsync() => BradeNor.App.Current.MoveToRootPage(anew: true);
    }
}
