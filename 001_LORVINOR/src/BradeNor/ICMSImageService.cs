using System.Collections.Specialized;

namespace BradeNor
{
    public interface ICMSImageService
    {
        /// <summary>
        /// Builds image query parameters for the given size and fit; the flags pick 8-bit PNG or
        /// JPG output.
        /// </summary>
        NameValueCollection BuildQuery(string source, Microsoft.Maui.Graphics.Size size, FitMode fitMode, bool Png8BitColor, bool convertToJpg);

        /// <summary>
        /// Warms the cache; with no width or height given, the default sizing is used.
        /// </summary>
        Task PreloadImage(string url, FitMode fitMode = FitMode.Width, int? width = null, int? height = null);

        Task PreloadFirstCTAs();

        /// <summary>
        /// Reads the display again, which the image sizes are worked out for.
        /// </summary>
        void Initialize();
    }
}
