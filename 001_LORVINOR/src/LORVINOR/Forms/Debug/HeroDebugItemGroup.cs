/*
 * An item group of hero view models, whose actual CTAs are each hero's button text.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.Debug;

public class HeroDebugItemGroup : CtaDebugItemGroupBase<DXHeroViewModel>
{
    protected override List<string> GetActualCtas() => [.. this.Select(hero => hero.ButtonText)];
}
