using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.CustomControls.Popup;

public class PopupViewModelBase :
	ViewModelBase
{
	readonly INativeUIService _nativeUIService;
	TaskCompletionSource<DialogResult>? _showPopupTaskCompletionSource;

	public void Dismiss()
	{
		// This scenario is to be used when outside event happens, before PopupViewModel was dismissed with SetResult.
		// For example: INativeUIService.Close() called from ExtendedCommand's execution.
		// We should also return Canceled DialogResult in this scenario, as the dialog wasn't submitted with any returned value.
		SetResult(DialogResult.Canceled);
	}

	/// <summary>
	/// Close runs on every call, but TrySetResult keeps only the first result, so Dismiss after
	/// SetResult leaves the result as it was.
	/// </summary>
	public void SetResult(DialogResult result)
	{
		_nativeUIService.Close();

		_showPopupTaskCompletionSource?.TrySetResult(result);
	}
}
