namespace PF.Models
{
    /// <summary>
    /// Who entered an activity: the member in the app, or a connected wearable.
    /// </summary>
    public enum EntrySource
    {
        User,
        Wearable
    }
}
