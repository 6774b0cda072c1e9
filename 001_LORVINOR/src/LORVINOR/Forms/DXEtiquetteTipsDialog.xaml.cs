/*
 * Dialog code-behind whose write-only properties push the image, title, formatted message and
 * button text straight into named XAML controls. It also has two fade-and-scale animations that
 * bring the main content into view.
 */
namespace LORVINOR.Forms;

public partial class DXEtiquetteTipsDialog
{
    public ImageSource Image
    {
        set => Icon.Source = value;
    }

    public string Title
    {
        set => TitleLabel.Text = value;
    }

    public FormattedString Message
    {
        set => MessageLabel.FormattedText = value;
    }

    public string PrimaryButtonText
    {
        set => PrimaryButton.Text = value;
    }

    private void Show()
    {
        Opacity = 0;
        mainContentView.Scale = .9;

        // With 16 ms ticks over 200 ms, percent runs from 0 to 1, so opacity goes from 0 to 1 and
        // scale from .9 to 1.0.
        this.Animate("TrackCommand", percent =>
        {
            Opacity = percent;
            mainContentView.Scale = .9 + (.1 * percent);
        }, 16, 200, Easing.CubicOut);
    }

    private void TrackCommand()
    {
        // Moves one 16/200 step: opacity rises by 0.08, capped at 1, and scale by 0.008, capped at
        // 1.
        var opacity = Math.Min(1, Opacity + (16 / 200f));
        var scale = Math.Min(mainContentView.Scale + ((16 / 200f) * 0.1f), 1);

        new Animation(v =>
        {
            Opacity = v;
            mainContentView.Scale = scale;
        }, Opacity, opacity).Commit(this, "", 16, 200, Easing.CubicOut);
    }

    private class EtiquetteTip
    {
        public readonly string Icon;
        public readonly string Title;
        public readonly string Description;

        public EtiquetteTip(string icon, string title, string description)
        {
            Icon = icon;
            Title = title;
            Description = description;
        }
    }
}
