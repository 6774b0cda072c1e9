/*
 * Drives an image resizing test. LoadHandler turns the URL, size, quality and optional crop
 * entries into an ImageResizingSource whose Stream runs ImageResizer.CreateResizedImage on
 * FFImageLoading's classic task scheduler. The auto-size switch disables and clears the crop
 * entries. Reset clears the size fields and restores quality to 100. The download-started and
 * success events start and stop the activity indicator.
 */
using System;
using System.Threading.Tasks;

using FFImageLoading;
using FFImageLoading.Maui;

using Microsoft.Maui;
using Microsoft.Maui.Controls;

using LORVINOR.Forms;

using BradeNor.CustomControls;

namespace BradeNor.Debug.ImageResizing;

public partial class CMSIImageResizingTestPage : ContentPageBase
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void AutoSizeSwitchToggledHandler(object sender, ToggledEventArgs e)
    {
        // Turning auto-size on blocks and empties both crop entries, so LoadHandler's null-text
        // checks skip cropping.
        CHeightEntry.IsEnabled = !e.Value;
        CWidthEntry.IsEnabled = !e.Value;

        if (e.Value)
        {
            CHeightEntry.Text = null;
            CWidthEntry.Text = null;
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ResetHandler(object obj, EventArgs eventArgs)
    {
        CHeightEntry.Text = HeightEntry.Text = null;
        CWidthEntry.Text = WidthEntry.Text = null;

        QualityEntry.Text = "100";
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void DownloadStartedHandler(object sender, CachedImageEvents.DownloadStartedEventArgs e)
    {
        ActivityIndicator.IsRunning = true;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void LoadHandler(object obj, EventArgs eventArgs)
    {
        // Only a null URL clears the image; an empty string still goes on to build a source.
        if (UrlEntry.Text == null)
            Image.Source = null;
        else
        {
            int width;

            // Empty or unparsable entries fall back to 0, and any value of zero or below leaves
            // the matching ImageResizingSource property unset.
            if (!int.TryParse(WidthEntry.Text, out width))
                width = 0;

            int height;

            if (!int.TryParse(HeightEntry.Text, out height))
                height = 0;

            double quality;

            if (!double.TryParse(QualityEntry.Text, out quality))
                quality = 0;


            var cimageSource = new ImageResizingSource { ResizingCacheKey = UriCachingWebUrl.CreateWebUrl(UrlEntry.Text), PreserveAspectRatio = false };

            if (width > 0)
                cimageSource.ResizingWidth = width;

            if (height > 0)
                cimageSource.ResizingHeight = height;

            if (quality > 0)
                cimageSource.Quality = quality;

            // Crop parsing reuses width and height after resizing has already read them. For
            // example, CWidthEntry "50" sets CropWidth 50, while an empty or zero entry leaves
            // CropWidth unset.
            if (CWidthEntry.Text != null && int.TryParse(CWidthEntry.Text, out width) && width > 0)
                cimageSource.CropWidth = width;

            if (CHeightEntry.Text != null && int.TryParse(CHeightEntry.Text, out height) && height > 0)
                cimageSource.CropHeight = height;


            // If cancellation was already requested, this returns null without starting work.
            // Otherwise the resize runs as a task on the classic scheduler, and the same token can
            // cancel it before it starts.
            cimageSource.Stream = ct =>
            {
                if (ct.IsCancellationRequested)
                {
                    return null;
                }

                return Task.Factory.StartNew(
                    () => ImageResizer.CreateResizedImage(cimageSource),
                    ct,
                    TaskCreationOptions.None,
                    ImageService.Instance.Config.ClassicTaskScheduler);

            };

            Image.Source = cimageSource;
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void SuccessHandler(object sender, CachedImageEvents.SuccessEventArgs e)
    {
        ActivityIndicator.IsRunning = false;
    }
}
