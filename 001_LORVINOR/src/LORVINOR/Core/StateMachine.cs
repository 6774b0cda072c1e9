using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX;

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

        public Task<AppState> GetAppState() => Task.FromResult(AppState);

        /// <summary>
        /// Enters the state and tells the listeners; an <see cref="AppState"/> also becomes the app's state.
        /// </summary>
        public void MoveToState(object state)
        {
            var oldState = Current;
            Current = state;
            if (state is AppState appState)
                AppState = appState;
            StateEntered?.Invoke(this, new EventArg<StateChangeEventArgument>(new StateChangeEventArgument(oldState, state)));
        }

        public Task NavigateToEmailAsync(bool animated) => Shell.Current.Navigation.PushAsync(new FormsLogin(), animated);
    }
}
