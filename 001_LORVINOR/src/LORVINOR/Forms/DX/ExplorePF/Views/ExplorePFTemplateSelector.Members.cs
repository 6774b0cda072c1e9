/*
 * Picks the template for each explore item by its view-model type. LoadTemplate pairs a view type
 * with a view-model type, but only the view is created.
 */
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class ExplorePFTemplateSelector
{
    private static object LoadTemplate<TView, TViewModel>()
        where TView : DXExplorePFItemBaseView, new()
        where TViewModel : DXExplorePFBaseItemViewModel => new TView();

    /// <summary>
    /// The logo and join-today items get their own templates; every other item, null included,
    /// falls through to the description template.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        DXExplorePFItemWithLogoViewModel => _itemWithLogoTemplate,
        DXExplorePFJoinTodayItemViewModel => _joinTodayItemTemplate,
        _ => _itemWithDescriptionTemplate,
    };
}
