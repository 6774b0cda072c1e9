/*
 * Shared base for FAQ entries: the header text and the expanded flag raise change notifications
 * through SetProperty, while each subclass fixes its Type, which decides the display template.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Forms.DX;

namespace LORVINOR.Forms.DX.Membership;

public abstract class MembershipFAQItemViewModel : NotifyPropertyChanged
{
    private bool _isExpanded;
    private string _header;

    public abstract MembershipFAQItemType Type { get; }

    public string Header
    {
        get => _header;
        set => SetProperty(ref _header, value);
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        set => SetProperty(ref _isExpanded, value);
    }
}
