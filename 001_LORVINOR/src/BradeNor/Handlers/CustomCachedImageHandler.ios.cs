using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;
using Foundation;
using LORVINOR.Forms;
using BradeNor.CustomControls;
using MonkeyCache.RealmDB;
using Microsoft.Maui.Controls;

namespace BradeNor.Handlers;

public class CustomCachedImageHandler : ImageHandler
{
    /// <summary>
    /// The mappings are appended to the shared ImageHandler mapper, so they run for every image
    /// handler. Each callback returns early unless the view is a CustomCachedImage.
    /// </summary>
    static CustomCachedImageHandler()
    {
        ImageHandler.Mapper.AppendToMapping(nameof(Microsoft.Maui.IImage.Source), SourceChanged);
        ImageHandler.Mapper.AppendToMapping(nameof(CustomCachedImage.Placeholder), PlaceholderChanged);
        ImageHandler.Mapper.AppendToMapping(nameof(CustomCachedImage.ErrorPlaceholder), ErrorImageChanged);
    }
    
    private static void SourceChanged(IImageHandler handler, Microsoft.Maui.IImage baseImage)
    {
        if (baseImage is not CustomCachedImage image) return;
        if (image.CacheEnabled && image.Source != null)
        {
            // This only runs when caching is on and a source is set. An expired entry is emptied
            // before loading, so the image is fetched fresh instead of using the stale cached
            // copy.
            if (Barrel.Current.IsExpired(image.CacheKey))
            {
                /*
                 * When the cache time is about to expire and we attempt to load the image,
                 * FFImageLoading can display highly pixelated images.
                 * Given that this issue typically occurs only when CacheDuration is set to a higher value (ie. 30 days)
                 * and this is expected to happen infrequently, we decided to explicitly remove the cache at the point of expiration.
                 * This approach aims to circumvent the issue and enhance overall display quality.
                 */
                Barrel.Current.Empty(key: image.CacheKey);
            }
        }
    }

    /// <summary>
    /// This only acts when a placeholder is set. It stops animation on the parent Image so an
    /// animated source does not keep playing behind the placeholder.
    /// </summary>
    private static void PlaceholderChanged(IImageHandler handler, Microsoft.Maui.IImage baseImage)
    {
        if (baseImage is not CustomCachedImage image) return;
        if (image.Placeholder == null) return;
        if (image.Parent is Microsoft.Maui.Controls.Image parentImage)
            parentImage.IsAnimationPlaying = false;
    }
    
    private static void ErrorImageChanged(IImageHandler handler, Microsoft.Maui.IImage baseImage)
    {
        if (baseImage is not CustomCachedImage image) return;
        if (image.Parent is Microsoft.Maui.Controls.Image parentImage)
            parentImage.IsAnimationPlaying = false;
    }
    
    /// <summary>
    /// The error image is only applied when the failed placeholder is a URI source with a non-null
    /// Uri.
    /// </summary>
    private void LoadError(Microsoft.Maui.Controls.ImageSource placeholderImageSource)
    {
        if (placeholderImageSource is Microsoft.Maui.Controls.UriImageSource { Uri: not null })
            SetErrorImage();
    }
    
    /// <summary>
    /// This is async void, so an exception thrown by the image service is not observed by any
    /// caller. It exits when there is no error placeholder or no MauiContext.
    /// </summary>
    private async void SetErrorImage()
    {
        if (VirtualView is not CustomCachedImage { ErrorPlaceholder: not null } image || MauiContext is null)
            return;

        var provider = MauiContext.Services.GetRequiredService<IImageSourceServiceProvider>();
        var service = provider.GetRequiredImageSourceService(image.ErrorPlaceholder);
        var result = await service.GetImageAsync(image.ErrorPlaceholder);
        ApplyErrorImage(result);
    }

    /// <summary>
    /// The view is checked again because it may have changed or lost its error placeholder while
    /// the image was loading. A null result clears the image.
    /// </summary>
    private void ApplyErrorImage(IImageSourceServiceResult<UIImage> result)
    {
        if (VirtualView is not CustomCachedImage { ErrorPlaceholder: not null } image)
            return;

        ((UIImageView)PlatformView).Image = result?.Value;
        
        if (image.Parent is Microsoft.Maui.Controls.Image parentImage)
            parentImage.IsAnimationPlaying = false;
    }
}
