using LORVINOR.Forms.DX.Perks.ViewModels.Landing;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class CategoryTemplateSelector
{
    /// <summary>
    /// The explore-all tab in its own template, every other category in the category template.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
        item is ExploreAllCategoryViewModel ? _exploreAllCategoryDataTemplate : _categoryDataTemplate;
}
