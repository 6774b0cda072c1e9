namespace LORVINOR.Core.Interfaces.Events
{
    /// <summary>
    /// Preview mode was turned on or off.
    /// </summary>
    public record PreviewModeChangedMessage(bool IsEnabled);
}
