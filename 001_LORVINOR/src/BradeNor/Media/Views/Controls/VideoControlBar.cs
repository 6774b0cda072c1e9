namespace BradeNor.Media.Views.Controls
{
    /// <summary>
    /// The bar over a video: the video's picture while it loads.
    /// </summary>
    public class VideoControlBar : ContentView, IDisposable
    {
        readonly Image _thumbnail = new();

        public VideoControlBar() => Content = _thumbnail;

        public string ThumbnailURL
        {
            set => _thumbnail.Source = string.IsNullOrEmpty(value) ? null : ImageSource.FromUri(new Uri(value, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(value) : new Uri("file:///" + value));
        }

        public void Dispose() => _thumbnail.Source = null;
    }
}
