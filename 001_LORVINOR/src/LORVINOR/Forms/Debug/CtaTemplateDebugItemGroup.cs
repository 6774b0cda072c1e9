namespace LORVINOR.Forms.Debug;

/// <summary>
/// A group type for call-to-action templates, used as T in CtaDebugViewModelBase.
/// </summary>
public class CtaTemplateDebugItemGroup : CtaDebugItemGroupBase<DXCallToActionTemplateViewModel>
{
}
