/*
 * Picks among three explore item templates: logo, description and join-today. The constructor
 * builds each DataTemplate once from LoadTemplate, typed with a view and its matching item view
 * model. Each template calls that loader whenever it creates content.
 */
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class ExplorePFTemplateSelector : DataTemplateSelector
{
	private readonly DataTemplate _itemWithLogoTemplate;
	private readonly DataTemplate _itemWithDescriptionTemplate;
	private readonly DataTemplate _joinTodayItemTemplate;

	public ExplorePFTemplateSelector()
	{
		_itemWithLogoTemplate =
			new DataTemplate(LoadTemplate<DXExplorePFItemWithLogoView, DXExplorePFItemWithLogoViewModel>);
		_itemWithDescriptionTemplate =
			new DataTemplate(LoadTemplate<DXExplorePFItemWithDescriptionView, DXExplorePFItemWithDescriptionViewModel>);
		_joinTodayItemTemplate =
			new DataTemplate(LoadTemplate<DXExplorePFJoinTodayItemView, DXExplorePFJoinTodayItemViewModel>);
	}
}
