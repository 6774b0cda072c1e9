/*
 * Receives FFImageLoading download-start and success events, and returns the collected metrics as
 * a string.
 */
using static FFImageLoading.Maui.CachedImageEvents;

namespace LORVINOR.Forms;

public interface ICMSCachedImageLogger
{
    void DownloadStartedHandler(DownloadStartedArgs args);
    void SuccessHandler(SuccessEventArgs args);
    string LogMetrics();
}
