/*
 * Exposes visibility, commands and a tracking name for a home dashboard benefits section, with
 * virtual members that subclasses override.
 */
using System.Windows.Input;
using LORVINOR.Core.Interfaces;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class DXBenefitsSectionViewModelBase : ViewModelBase, IHomeSection
{
    private bool _hasNewPerks;

    public bool IsPerksVisible => RemoteConfigService.NewBenefitsTabConfig.PerksEnabled();
    /// <summary>
    /// Visible when perks are enabled remotely or guest passes are not disabled; with the base
    /// IsGuestPassDisabled of false, this is true unless a subclass overrides it.
    /// </summary>
    public virtual bool IsVisible => IsPerksVisible || !IsGuestPassDisabled;
    public virtual bool IsGuestPassDisabled => false;

    public virtual bool HasNewPerks
    {
        set { }
    }

    // Section View Model Related Commands
    public ICommand ShowAllCommand { get; }

    // Internal Commands
    public ICommand OpenPerksCommand { get; }
    public ICommand OpenGuestPassCommand { get; }
    public ICommand ReferFriendCommand { get; }

    public override string TrackingScreenName => _trackingScreenName;

    public virtual void RefreshData() { }
}
