/*
 * List entry for a user-supplied scenario; its Url is always empty.
 */
using LORVINOR.Forms.DX;

namespace BradeNor.Features.Debug.Stripe.ViewModels;

public partial class CustomItemViewModel : ItemViewModel
{
	public CustomItemViewModel(string name) : base(name) { }

	public override string Url => string.Empty;
}
