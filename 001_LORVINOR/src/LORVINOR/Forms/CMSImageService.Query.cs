using System.Collections.Specialized;
using System.Web;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class CMSImageService
    {
        /// <summary>
        /// The source's own query plus the size in pixels (the width, the height or both, by fit
        /// mode; a zero side is left out) and the format: 8-bit PNG wins over JPG.
        /// </summary>
        public NameValueCollection BuildQuery(string source, Size size, FitMode fitMode, bool Png8BitColor, bool convertToJpg)
        {
            var query = HttpUtility.ParseQueryString(Uri.TryCreate(source, UriKind.Absolute, out var uri) ? uri.Query : string.Empty);
            var density = _displayInfo.Density > 0 ? _displayInfo.Density : 1;
            if (fitMode != FitMode.Height && size.Width > 0)
                query[WIDTH_PARAMETER] = ((int)Math.Round(size.Width * density)).ToString();
            if (fitMode != FitMode.Width && size.Height > 0)
                query[HEIGHT_PARAMETER] = ((int)Math.Round(size.Height * density)).ToString();

            if (Png8BitColor)
            {
                query[FORMAT_PARAMETER] = PNG_FORMAT;
                query[FL_PARAMETER] = PNG_8_BIT;
            }
            else if (convertToJpg)
            {
                query[FORMAT_PARAMETER] = JPG_FORMAT;
            }

            return query;
        }

        /// <summary>
        /// Fetches the image at the size it will be shown, so that it is at hand when a page shows it.
        /// </summary>
        public Task PreloadImage(string url, FitMode fitMode = FitMode.Width, int? width = null, int? height = null) =>
            GetImageInfoAsync(url, width, height, fitMode);

        /// <summary>
        /// The first CTAs come with their images' info (AppendImageInfoToCTAResponses), which fetches
        /// those images; nothing is left to fetch here.
        /// </summary>
        public Task PreloadFirstCTAs() => Task.CompletedTask;

        string GetValidImageUrl(int? width, int? height, FitMode fitMode, string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return url;

            var query = BuildQuery(url, new Size(width ?? 0, height ?? 0), fitMode, false, false);
            return new UriBuilder(uri) { Query = query.ToString() }.Uri.AbsoluteUri;
        }

        /// <summary>
        /// An image whose fitted height falls short of the box is centred in it; otherwise it fills
        /// the box. With no box or no known image size it fills.
        /// </summary>
        static LayoutOptions GetLayoutOption(int? width, int? height, int remoteImageWidth, int remoteImageHeight, FitMode fitMode)
        {
            if (width is not int boxWidth || height is not int boxHeight || remoteImageWidth <= 0 || remoteImageHeight <= 0 || fitMode == FitMode.Height)
                return LayoutOptions.Fill;

            var fittedHeight = (double)remoteImageHeight * boxWidth / remoteImageWidth;
            return fittedHeight < boxHeight ? LayoutOptions.Center : LayoutOptions.Fill;
        }
    }
}
