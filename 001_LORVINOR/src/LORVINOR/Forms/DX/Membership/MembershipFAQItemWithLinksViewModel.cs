/*
 * An FAQ entry whose description is split around a tappable link, shown as left text, link text
 * and right text. OpenLinkCommand is built once in the constructor and opens Link through the MAUI
 * launcher.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Forms.DX;

namespace LORVINOR.Forms.DX.Membership;

public class MembershipFAQItemWithLinksViewModel : MembershipFAQItemViewModel
{
    private string _link;
    private string _linkText;
    private string _descriptionLeftText;
    private string _descriptionRightText;
    private ICommand _clickCommand;

    public MembershipFAQItemWithLinksViewModel()
    {
        // Created once here and exposed without a setter, so bindings always see this same command
        // instance.
        OpenLinkCommand = new Command(OnOpenLink);
    }

    public string Link
    {
        get => _link;
        set => SetProperty(ref _link, value);
    }

    public string LinkText
    {
        get => _linkText;
        set => SetProperty(ref _linkText, value);
    }

    public string DescriptionLeftText
    {
        get => _descriptionLeftText;
        set => SetProperty(ref _descriptionLeftText, value);
    }

    public string DescriptionRightText
    {
        get => _descriptionRightText;
        set => SetProperty(ref _descriptionRightText, value);
    }

    public ICommand OpenLinkCommand { get; }

    public override MembershipFAQItemType Type => MembershipFAQItemType.WithLink;

    /// <summary>
    /// Unlike OpenLinkCommand, this command is supplied from outside and raises change notification
    /// when it is replaced.
    /// </summary>
    public ICommand ClickCommand
    {
        get => _clickCommand;
        set => SetProperty(ref _clickCommand, value);
    }

    private async void OnOpenLink()
    {
        // The launcher is asked first, and the link opens only when it reports that the URI can be
        // opened; otherwise the tap does nothing.
        if (await Launcher.Default.CanOpenAsync(_link))
        {
            await Launcher.Default.OpenAsync(_link);
        }
    }
}
