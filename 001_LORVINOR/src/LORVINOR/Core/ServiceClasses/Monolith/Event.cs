namespace LORVINOR.Core.ServiceClasses.Monolith
{
    /// <summary>
    /// What the member did that the app tracks.
    /// </summary>
    public enum Event
    {
        /// <summary>
        /// The search bar's text was cleared with its cross.
        /// </summary>
        SearchBarInfoClearOnCross
    }

    /// <summary>
    /// An action run with the event that asks for it.
    /// </summary>
    public class EventAction(Action<Event> action)
    {
        public void ActionWithParam(Event trigger) => action?.Invoke(trigger);
    }
}
