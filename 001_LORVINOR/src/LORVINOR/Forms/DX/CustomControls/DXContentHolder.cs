namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A view that shows what it holds: a view as it is, anything else as text.
/// </summary>
[ContentProperty(nameof(Content))]
public class DXContentHolder : ContentView
{
    public new object Content
    {
        get => base.Content;
        set => base.Content = value as View ?? new Label { Text = value?.ToString() };
    }
}
