/*
 * Builds the membership card: the member name, the membership type, a Plus flag, and one primary
 * action chosen by type. Classic and ClassicPlus members get the upgrade command, and PFPlus and
 * IAPOnly members get the join-a-club command. Any other type leaves CommandText and Command null.
 * While an upgrade runs, IsLoading stays true so the view can show progress.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Core.Portal;
using LORVINOR.Forms.Upgrade;
using PF.Models.DTO.PFX.MobileService;
using Serilog;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms;

public class DXMembershipCardViewModel : ViewModelBase
{
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
    private string _name;
    private MembershipType _membershipType;
    private bool _hasPFPlus;
    private string _commandText;
    private ICommand _command;
    private bool _isLoading;

    /// <summary>
    /// A club member can upgrade their plan, a member without a club can join one, and a Black Card
    /// member has nothing more to do here.
    /// </summary>
    public DXMembershipCardViewModel(MembershipInformation membershipInformation)
    {
        _membershipUpgradeHandler = DependencyContainer.Resolve<IMembershipUpgradeHandler>();
        Name = membershipInformation.MemberName;
        MembershipType = membershipInformation.MembershipType;
        // True for PFPlus, IAPOnly, ClassicPlus and BlackCardPlus, and false for any other type.
        HasPFPlus = membershipInformation.MembershipType is MembershipType.PFPlus or MembershipType.IAPOnly
            or MembershipType.ClassicPlus or MembershipType.BlackCardPlus;
        UpgradeCommand = new AsyncRelayCommand(UpgradeAsync);
        // Pushes the club chooser in FindAClub mode onto the current Shell navigation stack.
        JoinClubCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub)));
        // Both commands are created before this switch so that Command can point at one of them;
        // the view binds CommandText and Command as its single action.
        switch (membershipInformation.MembershipType)
        {
            case MembershipType.Classic:
            case MembershipType.ClassicPlus:
                CommandText = Strings.UpgradeText;
                Command = UpgradeCommand;
                break;
            case MembershipType.PFPlus:
            case MembershipType.IAPOnly:
                CommandText = Strings.JoinAClub;
                Command = JoinClubCommand;
                break;
        }
    }

    private async Task UpgradeAsync()
    {
        // IsLoading is reset in finally, so a failed upgrade still clears the busy state before
        // the exception reaches the AsyncRelayCommand.
        IsLoading = true;
        try
        {
            await _membershipUpgradeHandler.TryToUpgradeAsync("membership_card");
        }
        finally
        {
            IsLoading = false;
        }
    }

    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    public MembershipType MembershipType
    {
        get => _membershipType;
        set => SetProperty(ref _membershipType, value);
    }

    public bool HasPFPlus
    {
        get => _hasPFPlus;
        set => SetProperty(ref _hasPFPlus, value);
    }

    public string CommandText
    {
        get => _commandText;
        set => SetProperty(ref _commandText, value);
    }

    public ICommand Command
    {
        get => _command;
        set => SetProperty(ref _command, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    #region commands

    public ICommand JoinClubCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand UpgradeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
}
