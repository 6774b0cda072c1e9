using BradeNor.Features.Debug.Stripe.ViewModels;

namespace BradeNor.Features.Debug.Stripe.Views;

public partial class ItemTemplateSelector
{
	/// <summary>
	/// The custom entry gets its own template; every other item the plain one.
	/// </summary>
	protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
		item is CustomItemViewModel ? _customItemViewTemplate : _itemViewTemplate;
}
