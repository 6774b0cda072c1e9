/*
 * Debug view model that loads call-to-action template item groups. Request headers come from the
 * selected user, app version and country code through DebugHandler; no headers are added when
 * DebugHandler is null.
 */
namespace LORVINOR.Forms.Debug;

using DXCallToActionTemplateViewModel = LORVINOR.Forms.DX.Home.Dashboard.ViewModels.DXCallToActionTemplateViewModel;

public class DXCtaTemplateDebugViewModel : CtaDebugViewModelBase<CtaTemplateDebugItemGroup, DXCallToActionTemplateViewModel>
{
    protected override void AddUserDetailsRequestHeaders(HttpRequestMessage request)
        => DebugHandler?.AddUserDetailsRequestHeaders(request, SelectedUser, AppVersion, CountryCode);
}
