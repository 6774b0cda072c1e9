/*
 * List entry standing for no scenario; its Url is the config manager's None value.
 */
using BradeNor.Services;
using PF.Models;

namespace BradeNor.Features.Debug.Stripe.ViewModels;

public partial class NoneItemViewModel : ItemViewModel
{
	public NoneItemViewModel(string name) : base(name) { }

	public override string Url => StripeConfigManager.None;
}
