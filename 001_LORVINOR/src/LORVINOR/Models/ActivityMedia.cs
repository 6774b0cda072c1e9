namespace LORVINOR.Models
{
    /// <summary>
    /// The pictures a sport is shown with; the activity icon is picked from them.
    /// </summary>
    public class ActivityMedia
    {
    }
}
