/*
 * Link handler subclass fixing Flag to true and its intent type to BlackcardGuest.
 */
namespace LORVINOR.Forms
{
    public class BlackcardGuestLinkHandler : FFLinkHandler
    {
        public override bool Flag => true;

        public override LORVINOR.Core.IntentTypes Type => LORVINOR.Core.IntentTypes.BlackcardGuest;
    }
}
