/*
 * Link handler subclass with Flag fixed true and DayPass intent type.
 */
namespace LORVINOR.Forms
{
    public class DayPassLinkHandler : FFLinkHandler
    {
        public override bool Flag => true;

        public override LORVINOR.Core.IntentTypes Type => LORVINOR.Core.IntentTypes.DayPass;
    }
}
