// Stand-in for FFImageLoading's ImageService: the shared loader settings the app tunes.
namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new();

        public Configuration Config { get; } = new();
    }

    public class Configuration
    {
        /// <summary>The scheduler image work runs on.</summary>
        public TaskScheduler ClassicTaskScheduler { get; set; } = TaskScheduler.Default;

        public Svg.SKSamplingOptions DownsampleInterpolationMode { get; set; }
    }
}

namespace FFImageLoading.Svg
{
    /// <summary>How a downsampled image is filtered.</summary>
    public enum SKSamplingOptions
    {
        Default,
        High
    }
}

namespace FFImageLoading.Helpers
{
    /// <summary>The logger the image loader writes to.</summary>
    public interface IMiniLogger
    {
        void Debug(string message);
        void Error(string errorMessage);
        void Error(string errorMessage, Exception ex);
    }
}
