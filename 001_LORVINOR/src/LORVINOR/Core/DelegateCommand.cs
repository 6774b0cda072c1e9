namespace LORVINOR.Core
{
    /// <summary>
    /// A command that runs its action each time it is executed.
    /// </summary>
    public class DelegateCommand(Action execute) : Command(execute);
}
