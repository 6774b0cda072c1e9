using System.Web;

namespace LORVINOR.Forms;

/// <summary>
/// An image that the CMS resizes: the address it is read from, its size, quality and crop.
/// </summary>
public class ImageResizingSource : StreamImageSource
{
    /// <summary>
    /// The image's address, with a key of its own so a resized copy is never taken from the cache.
    /// </summary>
    public string ResizingCacheKey { get; set; }

    public bool PreserveAspectRatio { get; set; }

    public int? ResizingWidth { get; set; }

    public int? ResizingHeight { get; set; }

    public double? Quality { get; set; }

    public int? CropWidth { get; set; }

    public int? CropHeight { get; set; }
}

/// <summary>
/// A web address that no cache holds: the address with a key of its own.
/// </summary>
public static class UriCachingWebUrl
{
    public const string CacheKeyParameter = "cachekey";

    public static string CreateWebUrl(string url)
    {
        var builder = new UriBuilder(url);
        var query = HttpUtility.ParseQueryString(builder.Query);
        query[CacheKeyParameter] = Guid.NewGuid().ToString("N");
        builder.Query = query.ToString();
        return builder.Uri.AbsoluteUri;
    }
}

/// <summary>
/// Reads an image resized by the CMS: its size (w, h; fit=scale unless it keeps its aspect ratio), quality (q) and
/// crop (crop=WIDTHxHEIGHT) go in the address's query.
/// </summary>
public static class ImageResizer
{
    static readonly HttpClient Http = new();

    public static Stream CreateResizedImage(ImageResizingSource source)
    {
        var builder = new UriBuilder(source.ResizingCacheKey);
        var query = HttpUtility.ParseQueryString(builder.Query);
        if (source.ResizingWidth is { } width)
            query[CMSImageService.WIDTH_PARAMETER] = width.ToString();
        if (source.ResizingHeight is { } height)
            query[CMSImageService.HEIGHT_PARAMETER] = height.ToString();
        if (!source.PreserveAspectRatio)
            query["fit"] = "scale";
        if (source.Quality is { } quality)
            query["q"] = ((int)quality).ToString();
        if (source.CropWidth is { } cropWidth && source.CropHeight is { } cropHeight)
            query["crop"] = $"{cropWidth}x{cropHeight}";
        builder.Query = query.ToString();
        var response = Http.Send(new HttpRequestMessage(HttpMethod.Get, builder.Uri));
        response.EnsureSuccessStatusCode();
        var image = new MemoryStream();
        response.Content.ReadAsStream().CopyTo(image);
        image.Position = 0;
        return image;
    }
}
