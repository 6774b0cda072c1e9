namespace LORVINOR.Core
{
    /// <summary>
    /// Marks the object that tells the app about its lifecycle: activated, deactivated, backgrounded and resumed.
    /// </summary>
    public interface IAppStateNotifier
    {
    }
}
