namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

/// <summary>
/// The tooltip of one side of a comparison row: shown where the benefit has a text to explain it,
/// opened and closed in turn.
/// </summary>
public class DXPlanCompareTooltip(string toolTipText) : NotifyPropertyChanged
{
    public string ToolTipText { get; } = toolTipText;

    public bool ShowTooltip => !string.IsNullOrEmpty(ToolTipText);

    public bool IsOpen { get; private set; }

    /// <summary>
    /// Opens a closed tooltip and closes an open one; answers whether it is open now.
    /// </summary>
    public Task<bool> Toggle()
    {
        IsOpen = !IsOpen;
        return Task.FromResult(IsOpen);
    }
}

public partial class DXPlanCompareItem
{
    public DXPlanCompareTooltip LeftTooltip { get; set; }

    public DXPlanCompareTooltip RightTooltip { get; set; }
}
