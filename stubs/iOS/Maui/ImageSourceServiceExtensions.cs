// Stand-in for MAUI's iOS-only image loading (ImageSourceServiceExtensions.GetImageAsync): the image is
// made of the bytes its source gives (a stream or a local file); nothing is decoded or drawn.
// Added by helper "shared" for the app's image handler.
using Foundation;
using UIKit;

namespace Microsoft.Maui;

public static class HostImageSourceServiceExtensions
{
    public static async Task<IImageSourceServiceResult<UIImage>> GetImageAsync(this IImageSourceService imageSourceService,
        IImageSource imageSource, float scale = 1, CancellationToken cancellationToken = default)
    {
        byte[] bytes = null;
        if (imageSource is IStreamImageSource streamSource)
        {
            using var stream = await streamSource.GetStreamAsync(cancellationToken);
            using var memory = new MemoryStream();
            await stream.CopyToAsync(memory, cancellationToken);
            bytes = memory.ToArray();
        }
        else if (imageSource is IFileImageSource { File: { } file } && File.Exists(file))
        {
            bytes = await File.ReadAllBytesAsync(file, cancellationToken);
        }
        return bytes is null ? null : new HostImageSourceServiceResult(new UIImage(NSData.FromArray(bytes)));
    }

    sealed class HostImageSourceServiceResult(UIImage value) : IImageSourceServiceResult<UIImage>
    {
        public UIImage Value { get; } = value;
        public bool IsResolutionDependent => false;
        public bool IsDisposed { get; private set; }
        public void Dispose() => IsDisposed = true;
    }
}
