using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.Debug;

/// <summary>
/// A group type for call-to-action templates, used as T in CtaDebugViewModelBase.
/// </summary>
public class CtaTemplateDebugItemGroup : CtaDebugItemGroupBase<DXCallToActionTemplateViewModel>
{
    protected override List<string> GetActualCtas() => [.. this.Select(cta => cta.Id)];
}
