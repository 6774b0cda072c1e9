namespace LORVINOR.Core
{
    /// <summary>
    /// Keeps the app's state and tells its listeners each time a state is entered.
    /// </summary>
    public interface IStateMachine
    {
        event EventHandler<EventArg<StateChangeEventArgument>> StateEntered;

        AppState AppState { get; }

        Task<AppState> GetAppState();

        /// <summary>
        /// Enters the state and tells the listeners.
        /// </summary>
        void MoveToState(object state);

        /// <summary>
        /// Opens the sign-in page, where the member signs in with their email.
        /// </summary>
        Task NavigateToEmailAsync(bool animated);
    }
}
