namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Tells when the member takes a screenshot, between Start and Stop.
    /// </summary>
    public interface IScreenshotService
    {
        event EventHandler ScreenshotTaken;

        /// <summary>
        /// Cancels the work a screenshot started, such as reporting it.
        /// </summary>
        CancellationTokenSource ScreenShotCts { get; set; }

        void Start();

        void Stop();
    }
}
