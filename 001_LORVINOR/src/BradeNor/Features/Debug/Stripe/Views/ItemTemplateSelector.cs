/*
 * Template selector holding two data templates, one for ordinary entries and one for custom
 * entries; each setter skips the assignment when the value is equal to the stored one.
 */
using Microsoft.Maui.Controls;
using BradeNor.Features.Debug.Stripe.ViewModels;

namespace BradeNor.Features.Debug.Stripe.Views;

public partial class ItemTemplateSelector : DataTemplateSelector
{
	DataTemplate _itemViewTemplate;
	DataTemplate _customItemViewTemplate;

	public DataTemplate ItemViewTemplate
	{
		set
		{
			if (_itemViewTemplate == value) return;

			_itemViewTemplate = value;
		}
	}

	public DataTemplate CustomItemViewTemplate
	{
		set
		{
			if (_customItemViewTemplate == value) return;

			_customItemViewTemplate = value;
		}
	}
}
