/*
 * Event data carrying the integer X and Y where scrolling finished, fixed at construction.
 */
namespace LORVINOR.Forms;

public class ScrollViewFinishedScrollingEventArgs : EventArgs
{
    public ScrollViewFinishedScrollingEventArgs(int x, int y)
    {
        X = x;
        Y = y;
    }

    public int X { get; private set; }

    public int Y { get; private set; }
}
