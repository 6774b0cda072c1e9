using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Core.Portal;
using LORVINOR.Forms.Upgrade;
using PF.Models.DTO.PFX.MobileService;
using Serilog;

namespace LORVINOR.Forms;

/// <summary>
/// State for the membership card: member name, membership type, plus status, and one action button
/// with its text, command and loading flag.
/// </summary>
public class DXMembershipCardViewModel : ViewModelBase
{
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
    private string _name;
    private MembershipType _membershipType;
    private bool _hasPFPlus;
    /// <summary>
    /// CommandText and Command belong together, so the button label should change together with the
    /// action it runs.
    /// </summary>
    private string _commandText;
    private ICommand _command;
    /// <summary>
    /// Flag for showing progress while the card's command runs.
    /// </summary>
    private bool _isLoading;

    public string Name
    {
        set => SetProperty(ref _name, value);
    }

    public MembershipType MembershipType
    {
        set => SetProperty(ref _membershipType, value);
    }

    public bool HasPFPlus
    {
        set => SetProperty(ref _hasPFPlus, value);
    }

    public string CommandText
    {
        set => SetProperty(ref _commandText, value);
    }

    public ICommand Command
    {
        set => SetProperty(ref _command, value);
    }

    public bool IsLoading
    {
        set => SetProperty(ref _isLoading, value);
    }

    #region commands

    /// <summary>
    /// Join and upgrade actions, kept separate from the single button command.
    /// </summary>
    public ICommand JoinClubCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand UpgradeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
}
