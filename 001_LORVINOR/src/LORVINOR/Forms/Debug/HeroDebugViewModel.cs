/*
 * Debug view model for hero item groups; user, version and country headers are added through
 * DebugHandler when it is not null.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.Debug;

public class HeroDebugViewModel : CtaDebugViewModelBase<HeroDebugItemGroup, DXHeroViewModel>
{
    protected override void AddUserDetailsRequestHeaders(HttpRequestMessage request)
        => DebugHandler?.AddUserDetailsRequestHeaders(request, SelectedUser, AppVersion, CountryCode);
}
