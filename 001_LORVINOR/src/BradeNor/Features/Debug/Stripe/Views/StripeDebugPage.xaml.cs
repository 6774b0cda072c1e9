/*
 * Stripe debug page that creates its own view model without any dependencies and binds to it.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using BradeNor.Features.Membership;
using UIKit;

namespace BradeNor.Features.Debug.Stripe.Views;

public partial class StripeDebugPage : ContentPageBase
{
	public StripeDebugPage()
	{
		InitializeComponent();
		BindingContext = new ViewModels.StripeDebugViewModel();
	}
}
