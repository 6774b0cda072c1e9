/*
 * Display item for one upgrade benefit. Name, icon, optional code and optional description are
 * fixed at construction. Display name, link text and link command raise change notifications
 * through Set.
 */
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Upgrade.Models;

public partial class BenefitModel : NotifyPropertyChanged
{
    /// <summary>
    /// The name is assigned through the DisplayName setter, so it goes through Set like later
    /// changes. Code and description stay null when omitted.
    /// </summary>
    public BenefitModel(string name, string icon, string code = null, string description = null)
    {
        DisplayName = name;
        _icon = icon;
        _code = code;
        _description = description;
    }

    private string _displayName;

    public string DisplayName
    {
        set => Set(ref _displayName, value);
    }

    private readonly string _icon;
    private readonly string _code;
    private readonly string _description;

    public string Icon => _icon;
    public string Code => _code;
    public string Description => _description;

    private string _linkText;

    public string LinkText
    {
        set => Set(ref _linkText, value);
    }

    private ICommand _linkCommand;

    public ICommand LinkCommand
    {
        set => Set(ref _linkCommand, value);
    }
}
