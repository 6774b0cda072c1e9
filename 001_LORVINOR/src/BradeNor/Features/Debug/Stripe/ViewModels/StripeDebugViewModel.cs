/*
 * Debug view model that lists a None entry and a Custom entry and marks one as selected from a
 * scenario string. Every entry is cleared first. Then null selects the first entry, a value equal
 * to an entry's Url selects that entry, and any other value builds a new Custom entry holding that
 * value.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using PF.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace BradeNor.Features.Debug.Stripe.ViewModels;

public class StripeDebugViewModel : ViewModelBase
{
	readonly IStripeConfigManager _stripeConfigManager;
	readonly List<ItemViewModel> _items;

	public StripeDebugViewModel()
	{
		// Items and the private list are the same instance, so the None entry is the first one
		// that a null scenario selects.
		Items = _items = [new NoneItemViewModel("None"), new CustomItemViewModel("Custom")];
		SelectCommand = new Command<ItemViewModel>(SelectHandler);
	}

	public ICommand OpenStripeLiveModeCommand { get; }

	public ICommand SelectCommand { get; }

	public List<ItemViewModel> Items { get; }

	public bool IsStripeConfigEnabled
	{
		set
		{
		}
	}

	public string StripeTestScenario
	{
		set
		{
			foreach (var item in _items)
			{
				item.IsSelected = false;
			}

			if (value == null)
			{
				_items.First().IsSelected = true;
				return;
			}

			if (_items.Find(item => item.Url == value) is { } match)
			{
				match.IsSelected = true;
			}
			else
			{
				var first = _items.First();

				first.IsSelected = false;

				first = new CustomItemViewModel(value)
				{
					IsSelected = true
				};
			}

		}
	}

	void SelectHandler(ItemViewModel item)
	{
	}

	void OnCustomUrlChanged(CustomItemViewModel customItem)
	{
	}
}
