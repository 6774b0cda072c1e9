using LORVINOR.Core;
using LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels.Options;

namespace LORVINOR.Features.NativeUI.Customs.DXTooltip
{
    public static class NativeToolTipHelper
    {
        /// <summary>
        /// A navigating tooltip shows nothing itself: the result is positive, and the caller moves on to its screen.
        /// </summary>
        public static DialogResult CreateNativeToolTip(CoreTooltipOptions options) => new(GenericDialogResult.Positive);
    }
}
