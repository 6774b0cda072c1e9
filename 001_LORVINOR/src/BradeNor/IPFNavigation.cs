namespace BradeNor
{
    /// <summary>
    /// The app's navigation as the BradeNor pages know it.
    /// </summary>
    public interface IPFNavigation
    {
    }
}
