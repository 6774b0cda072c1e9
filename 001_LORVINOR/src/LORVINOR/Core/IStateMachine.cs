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
    }
}
