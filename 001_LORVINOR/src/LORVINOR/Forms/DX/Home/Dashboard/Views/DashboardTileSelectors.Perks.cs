using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXWorkoutTemplateSelector
{
    /// <summary>
    /// A workout shows in the default template; a place without one in the empty template.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
        item is null ? _emptyTemplate : _defaultTemplate;
}

public partial class FeaturedPerksTileSelector
{
    /// <summary>
    /// A partner's perk shows in the default template; a tile that stands for none (explore all, no
    /// perks, rejoin) in the empty template.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
        item is BasePerkTileViewModel { Perk.IsPlaceholder: true } ? _emptyTemplate : _defaultTemplate;
}
