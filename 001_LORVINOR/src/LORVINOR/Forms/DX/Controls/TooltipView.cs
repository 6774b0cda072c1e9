namespace LORVINOR.Forms.DX.Controls;

/// <summary>
/// A tooltip over its row: hidden until triggered, a second trigger hides it again.
/// </summary>
public class TooltipView : ContentView
{
    public TooltipView() => IsVisible = false;

    public Task TriggerTooltip()
    {
        IsVisible = !IsVisible;
        return Task.CompletedTask;
    }
}
