namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Internal builds can show content as it will be published (preview mode).
    /// </summary>
    public interface IPreviewModeService
    {
        bool IsEnabled { get; set; }

        PreviewMode Mode { get; set; }
    }

    public enum PreviewMode
    {
        None,
        Normal
    }

    /// <summary>
    /// A page that can show itself again, and a footer tab that can be clicked.
    /// </summary>
    public interface INavigatable
    {
        Task NavigateCurrent(bool animated);
    }

    public interface IClickable
    {
        bool TabButtonIsDisable { get; }

        Task Clicked();
    }
}
