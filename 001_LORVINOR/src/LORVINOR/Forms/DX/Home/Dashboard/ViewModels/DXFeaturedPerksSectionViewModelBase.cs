/*
 * Abstract base for a featured-perks home section: subclasses implement LoadPerksData and can fill
 * FeaturedPerks with tile view models, while commands and the visibility flag are exposed for
 * binding.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXFeaturedPerksSectionViewModelBase : ViewModelBase
{
    /// <summary>
    /// Shared limit of six for subclasses; nothing in this class reads it.
    /// </summary>
    protected const int MAX_PERKS_COUNT = 6;

    private SmartObservableCollection<BasePerkTileViewModel> _featuredPerks;

    public SmartObservableCollection<BasePerkTileViewModel> FeaturedPerks
    {
        set => SetProperty(ref _featuredPerks, value);
    }

    #region Perks Related Methods

    protected abstract Task LoadPerksData();

    #endregion

    #region Commands

    public ICommand OpenPerkCommand { get; }
    public ICommand ShowAllCommand { get; }
    public ICommand SelectPerkPlaceholderCommand { get; }

    #endregion

    public bool IsVisible { get; }

    public override string TrackingScreenName => _trackingScreenName;
}
