namespace LORVINOR.Forms;

/// <summary>
/// The spinner the frame shows in place of its content while loading.
/// </summary>
public partial class LoadingFrame
{
	private readonly ActivityIndicator _spinner = new() { IsRunning = true };
	private View _content;
	private bool _isUpdatingFromCache;
	private bool _showSpinner;
	private bool? _showSpinnerValueQueued;

	/// <summary>
	/// Swaps the content for the spinner, or back; a value that arrives meanwhile is applied after.
	/// </summary>
	private void ShowLoadingInternal(bool show)
	{
		_isUpdatingFromCache = true;
		if (show && Content != _spinner)
		{
			_content = Content;
			Content = _spinner;
		}
		else if (!show && Content == _spinner)
		{
			Content = _content;
		}
		_isUpdatingFromCache = false;
		QueueUpdates(null, null);
	}
}
