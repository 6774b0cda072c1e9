/*
 * A data template selector that holds two templates, one for a category and one for an "explore
 * all" category, each set through a write-only property and kept in a private field.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class CategoryTemplateSelector : DataTemplateSelector
{
    public DataTemplate CategoryDataTemplate
    {
        set => _categoryDataTemplate = value;
    }

    public DataTemplate ExploreAllCategoryDataTemplate
    {
        set => _exploreAllCategoryDataTemplate = value;
    }

    DataTemplate _categoryDataTemplate;
    DataTemplate _exploreAllCategoryDataTemplate;
}
