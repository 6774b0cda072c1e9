/*
 * Base list entry with a fixed name, a selection flag whose setter ignores unchanged values, and a
 * Url that subclasses override, null here.
 */
using LORVINOR.Forms.DX;

namespace BradeNor.Features.Debug.Stripe.ViewModels;

public class ItemViewModel : NotifyPropertyChanged
{
	bool _isSelected;
	readonly string _name;

	public ItemViewModel(string name, bool isSelected = false)
	{
		_isSelected = isSelected;
		_name = name;
	}

	public bool IsSelected
	{
		set
		{
			if (_isSelected == value) return;

			_isSelected = value;
		}
	}

	public string Name => _name;

	public virtual string Url => null;
}
