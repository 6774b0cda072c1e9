using LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels.Options;

namespace LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels
{
    /// <summary>
    /// A tooltip shown as a popup, tied to the object that asked for it.
    /// </summary>
    public class TooltipViewModel
    {
        public TooltipViewModel(CoreTooltipOptions options, object caller = null)
        {
            Options = options;
            Caller = caller;
        }

        public CoreTooltipOptions Options { get; }

        public object Caller { get; }
    }

    /// <summary>
    /// A tooltip that introduces the next screen.
    /// </summary>
    public class TransitionTooltipViewModel : TooltipViewModel
    {
        public TransitionTooltipViewModel(CoreTooltipOptions options) : base(options)
        {
        }
    }
}
