namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's button.
    /// </summary>
    public class PFButton : Button
    {
    }
}
