/*
 * ScrollView subclass that exposes scroll events. SendFinishedScrollingEvent raises
 * ScrollViewFinishedScrollingEvent with integer coordinates, so a caller can report where
 * scrolling stopped.
 */
namespace LORVINOR.Forms;

public partial class ExtendedScrollView : ScrollView
{
    #region Events

    public event EventHandler<ScrollViewFinishedScrollingEventArgs> ScrollViewFinishedScrollingEvent;

    public event EventHandler<ScrollFastEventArgs> OnScrollToFastAnimationRequested;

    public event EventHandler<bool> OnScrollToDurationFinished;

    #endregion

    #region Properties

    public bool Bounces { get; set; }

    public bool OverScroll { set { } }

    public bool PreventAutoScrolling { set { } }

    #endregion

    #region Methods

    public void SendFinishedScrollingEvent(int x, int y)
    {
        // With no subscribers the null-conditional call does nothing.
        ScrollViewFinishedScrollingEvent?.Invoke(this, new ScrollViewFinishedScrollingEventArgs(x, y));
    }

    public void SendScrollToDurationFinished(bool isCanceled)
    {
    }

    #endregion
}
