using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Forms.DX;

namespace LORVINOR.Forms.DX.Membership;

/// <summary>
/// FAQ entry whose answer is split into left text, link text and right text, with a link that opens
/// outside the app.
/// </summary>
public class MembershipFAQItemWithLinksViewModel : MembershipFAQItemViewModel
{
    private string _link;
    private string _linkText;
    private string _descriptionLeftText;
    private string _descriptionRightText;
    private ICommand _clickCommand;

    public string Link
    {
        set => _link = value;
    }

    public string LinkText
    {
        set => _linkText = value;
    }

    public string DescriptionLeftText
    {
        set => _descriptionLeftText = value;
    }

    public string DescriptionRightText
    {
        set => _descriptionRightText = value;
    }

    public ICommand OpenLinkCommand { get; }

    /// <summary>
    /// This getter-only auto-property is never assigned here, so it keeps the enum's default value.
    /// </summary>
    public override MembershipFAQItemType Type { get; }

    public ICommand ClickCommand
    {
        set => _clickCommand = value;
    }

    /// <summary>
    /// This is async void, so an exception thrown by Launcher cannot be awaited or caught by a
    /// caller.
    /// </summary>
    private async void OnOpenLink()
    {
        // The link is opened only when the platform reports it can handle the URI, so an
        // unsupported scheme is silently skipped.
        if (await Launcher.Default.CanOpenAsync(_link))
        {
            await Launcher.Default.OpenAsync(_link);
        }
    }
}
