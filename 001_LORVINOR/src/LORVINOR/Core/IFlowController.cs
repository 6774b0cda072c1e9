namespace LORVINOR.Core
{
    /// <summary>
    /// Marks the app, pages and view models that take part in the app's navigation flow.
    /// </summary>
    public interface IFlowController
    {
    }
}
