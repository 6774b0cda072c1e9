namespace LORVINOR.Core
{
    /// <summary>
    /// Where the app stands with the member's account: None before sign-in; the account kinds after it.
    /// </summary>
    public enum AppState
    {
        None,
        Onboard,
        PAF,
        TrialPAF,
        TrialBA,
        BusinessAccount
    }

    /// <summary>
    /// Entered when the member's data from the backend could not be read.
    /// </summary>
    public class AppParsingErrorState
    {
    }

    /// <summary>
    /// Entered when a member has signed in.
    /// </summary>
    public class LoggedInState
    {
        public LoggedInState(User user)
        {
            User = user;
        }

        public User User { get; }
    }

    /// <summary>
    /// Entered when the member has signed out.
    /// </summary>
    public class LoggedOutState
    {
    }

    /// <summary>
    /// A state change of the state machine: one of <see cref="AppState"/>, <see cref="LoggedInState"/>,
    /// <see cref="LoggedOutState"/> or <see cref="AppParsingErrorState"/>.
    /// </summary>
    public class StateChangeEventArgument
    {
        public StateChangeEventArgument(object oldState, object newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public object OldState { get; }

        public object NewState { get; }
    }
}
