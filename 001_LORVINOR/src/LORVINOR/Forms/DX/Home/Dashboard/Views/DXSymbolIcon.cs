namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

/// <summary>
/// An icon drawn from a symbol of the icon font, in a colour.
/// </summary>
public class DXSymbolIcon : Label
{
    public string Symbol
    {
        set => Text = value;
    }

    public Color Color
    {
        set => TextColor = value;
    }
}

public static class PlatformAccentColorExtensions
{
    /// <summary>
    /// Tints the view (a progress bar's bar) with the colour.
    /// </summary>
    public static void SetPlatformAccentColor(this Microsoft.Maui.Controls.View view, Color color)
    {
        if (view is ProgressBar progressBar)
            progressBar.ProgressColor = color;
        else
            view.BackgroundColor = color;
    }
}
