namespace LORVINOR.Core
{
    /// <summary>
    /// Event data that carries one value.
    /// </summary>
    public class EventArg<T> : EventArgs
    {
        public EventArg(T arg)
        {
            Arg = arg;
        }

        public T Arg { get; }
    }
}
