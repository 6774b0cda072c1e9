namespace LORVINOR.Forms
{
    /// <summary>
    /// Link handler for guest links, built on FFLinkHandler.
    /// </summary>
    public class BlackcardGuestLinkHandler : FFLinkHandler
    {
    }
}
