// Stand-in for CoreMedia's time values: a count of units on a time scale.
namespace CoreMedia;

public partial struct CMTime(long value, int timescale)
{
    public const int MaxTimeScale = 0x7fffffff;
    public static readonly CMTime Zero = new(0, 1);
    public long Value { get; } = value;
    public int TimeScale { get; } = timescale;
    public double Seconds => TimeScale == 0 ? double.NaN : (double)Value / TimeScale;
    /// <summary>No flags are kept: a time without a time scale, as the indefinite time has, counts as indefinite.</summary>
    public bool IsIndefinite => TimeScale == 0;
    public static CMTime FromSeconds(double seconds, int preferredTimeScale) => new((long)Math.Round(seconds * preferredTimeScale), preferredTimeScale);
}
