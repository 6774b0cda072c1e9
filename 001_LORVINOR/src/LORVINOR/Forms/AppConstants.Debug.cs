namespace LORVINOR.Forms
{
    public static partial class AppConstants
    {
        /// <summary>
        /// The shortest time a loading dialog stays up, so that it does not flash.
        /// </summary>
        public static readonly TimeSpan DialogMinDuration = TimeSpan.FromMilliseconds(500);
    }
}
