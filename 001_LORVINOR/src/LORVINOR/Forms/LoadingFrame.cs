/*
 * Border that shows or hides its spinner. While _isUpdatingFromCache is set, the newest requested
 * value is queued instead of applied. QueueUpdates later applies it once and clears the queue.
 */
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core;
using LORVINOR.Forms;

namespace LORVINOR.Forms;

public partial class LoadingFrame : Border
{
	public LoadingFrame()
	{
	}
	
	public bool ShowLoading
	{
		set
		{
            // Only update the property immediately if the loading indicator is not
            // currently animating.
			if (!_isUpdatingFromCache)
			{
				_showSpinner = value;
                ShowLoadingInternal(_showSpinner);
			}
			else
			{
				// Only the newest value is kept; earlier queued values are overwritten.
				_showSpinnerValueQueued = value;
			}
		}
	}

	private void QueueUpdates(object o, object n)
	{
		if (_showSpinnerValueQueued != null)
		{
			_showSpinner = _showSpinnerValueQueued ?? false;
			ShowLoadingInternal(_showSpinner);
			// Clearing the queue stops a later QueueUpdates from applying the same value again.
			_showSpinnerValueQueued = null;
		}
	}
}
