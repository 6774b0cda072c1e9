namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's styles, as code asks for them.
    /// </summary>
    public static partial class R
    {
        public static class Styles
        {
            public static class Gradients
            {
                /// <summary>
                /// The blue gradient rising from the bottom (the primary mode's blues).
                /// </summary>
                public static Brush AscendantBlueGradientSetter(ModeKeys mode) => Blue(new Point(0, 1), new Point(0, 0));

                /// <summary>
                /// The blue gradient falling from the top.
                /// </summary>
                public static Brush DescendantBlueGradientSetter(ModeKeys mode) => Blue(new Point(0, 0), new Point(0, 1));

                static Brush Blue(Point start, Point end) => new LinearGradientBrush(
                    [new GradientStop(Color.FromArgb("#0A2A66"), 0), new GradientStop(Color.FromArgb("#2F6FE4"), 1)], start, end);
            }
        }
    }

    /// <summary>
    /// The colour modes the app's styles come in.
    /// </summary>
    public enum ModeKeys
    {
        Primary
    }
}
