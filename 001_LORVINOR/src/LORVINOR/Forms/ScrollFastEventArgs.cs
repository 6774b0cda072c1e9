/*
 * Event data for a fast scroll request: target X and Y and the requested duration, set only by the
 * constructor.
 */
namespace LORVINOR.Forms;

public partial class ScrollFastEventArgs : EventArgs
{
    public ScrollFastEventArgs(double x, double y, int durationRequested)
    {
        X = x;
        Y = y;
        DurationRequested = durationRequested;
    }

    public double X { get; private set; }

    public double Y { get; private set; }

    public int DurationRequested { get; private set; }
}
