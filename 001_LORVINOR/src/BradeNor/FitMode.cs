#pragma warning disable IDE1006 // Naming Styles
namespace BradeNor
#pragma warning restore IDE1006 // Naming Styles
{
    /// <summary>
    /// Which dimension an image is scaled to fit; Max fits both.
    /// </summary>
    public enum FitMode
    {
        Width,
        Height,
        Max
    }
}
