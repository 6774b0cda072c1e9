/*
 * A debug page, available only with the ShowDebugPage feature, that tells its view model when it
 * disappears.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.Debug;

[RequiredFeatures("ShowDebugPage")]
public partial class CheckInsDebugSettingsPage : ContentPageBase
{
	protected override void OnDisappearing()
	{
		(BindingContext as CheckInsDebugSettingsViewModel)?.OnDisappearing();
		base.OnDisappearing();
	}
}
