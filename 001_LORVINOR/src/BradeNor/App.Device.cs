namespace BradeNor
{
    /// <summary>
    /// Which device the app runs on, for sizes set in markup.
    /// </summary>
    public partial class App
    {
        public bool IsIPodTouch() => DeviceInfo.Current.Model.Contains("iPod", StringComparison.OrdinalIgnoreCase);

        public bool IsIPadMini() => DeviceInfo.Current.Model.Contains("iPad mini", StringComparison.OrdinalIgnoreCase);

        public bool IsIPhone5() => DeviceInfo.Current.Model.StartsWith("iPhone 5", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Whether the screen is shorter, in points, than the threshold.
        /// </summary>
        public bool IsSmallDevice(double threshold) =>
            DeviceDisplay.Current.MainDisplayInfo.Height / DeviceDisplay.Current.MainDisplayInfo.Density < threshold;
    }
}
