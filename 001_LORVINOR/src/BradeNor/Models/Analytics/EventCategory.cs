namespace BradeNor.Models.Analytics
{
    /// <summary>
    /// The area of the app an analytics event comes from.
    /// </summary>
    public enum EventCategory
    {
        ABOUT_ME
    }
}
