/*
 * An item group of call-to-action template view models, whose actual CTAs are the Id of each item.
 */
namespace LORVINOR.Forms.Debug;

using DXCallToActionTemplateViewModel = LORVINOR.Forms.DX.Home.Dashboard.ViewModels.DXCallToActionTemplateViewModel;

public class CtaTemplateDebugItemGroup : CtaDebugItemGroupBase<DXCallToActionTemplateViewModel>
{
    protected override List<string> GetActualCtas() => [.. this.Select(cta => cta.Id)];
}
