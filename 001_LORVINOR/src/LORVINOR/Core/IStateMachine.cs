namespace LORVINOR.Core
{
    /// <summary>
    /// Keeps the app's state and tells its listeners each time a state is entered.
    /// </summary>
    public interface IStateMachine
    {
        event EventHandler<EventArg<StateChangeEventArgument>> StateEntered;

        AppState AppState { get; }

        /// <summary>
        /// The state the app is in, and the change that brought it there.
        /// </summary>
        object Current { get; }

        object CurrentEvent { get; }

        /// <summary>
        /// Whether the member may go on from the state: only a signed-in member may.
        /// </summary>
        Task<bool> CheckGuard(object state, object stateEvent);

        /// <summary>
        /// A visitor explores the app without an account: the visitor's home shows, now and at later starts.
        /// </summary>
        Task GoToUnauthorizedAsync();

        bool IsExploring { get; }

        Task<AppState> GetAppState();

        /// <summary>
        /// The state the app is in with the context of the club software the member joins through.
        /// </summary>
        Task<StateMachineState> GetState();

        /// <summary>
        /// Enters the state and tells the listeners.
        /// </summary>
        void MoveToState(object state);

        /// <summary>
        /// Opens the sign-in page, where the member signs in with their email.
        /// </summary>
        Task NavigateToEmailAsync(bool animated);

        /// <summary>
        /// Linking a gym membership: the page that offers it, then the step that links it.
        /// </summary>
        Task GoToLinkMembershipPreviewAsync();

        Task GoToLinkMembershipSuccessAsync();

        /// <summary>
        /// Finding a club to join.
        /// </summary>
        Task GoToJoinClubFormAsync();

        /// <summary>
        /// Back to the signed-in member's home.
        /// </summary>
        Task GoToAuthorizedAsync();

    }

    /// <summary>
    /// The app's state, with the club and the club software's client the member joins with.
    /// </summary>
    public record StateMachineState(AppState AppState, AppSolutionContext AppSolutionContext);

    /// <summary>
    /// The club the member joins and their client id in the club's own software.
    /// </summary>
    public class AppSolutionContext
    {
        public string ClubNumber { get; set; }

        public string CrmClientId { get; set; }
    }
}
