namespace BradeNor.Services;

using LORVINOR.Core.Interfaces;

public partial class PreviewModeService
{
    /// <summary>
    /// Preview mode as the side menu switches it.
    /// </summary>
    public bool IsEnabled
    {
        get => IsPreviewModeEnabled;
        set => IsPreviewModeEnabled = value;
    }

    public PreviewMode Mode { get; set; }

    private static Page GetMainPage() => Application.Current?.Windows.FirstOrDefault()?.Page;
}
