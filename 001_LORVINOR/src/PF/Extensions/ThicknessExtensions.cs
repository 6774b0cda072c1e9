namespace PF.Extensions
{
    public static class ThicknessExtensions
    {
        /// <summary>
        /// The same thickness with another bottom.
        /// </summary>
        public static Thickness WithBottom(this Thickness thickness, double bottom) =>
            new(thickness.Left, thickness.Top, thickness.Right, bottom);
    }
}
