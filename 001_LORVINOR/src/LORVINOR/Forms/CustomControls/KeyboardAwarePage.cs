namespace LORVINOR.Forms.CustomControls
{
    /// <summary>
    /// A page whose entries the keyboard may cover; on this host no keyboard shows, so it is a plain page.
    /// </summary>
    public class KeyboardAwarePage : ContentPageBase
    {
    }
}
