/*
 * Holds the activity history page's groups and derives the page's view state from them. On the
 * first appearance it awaits Function before marking later appearances. On every appearance it
 * subscribes to the service's ActivityDataChanged event, whose handler awaits Function again.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.ActivityHistory;

public partial class DXAllActivityHistoryViewModel : ViewModelBase
{
    #region Private Fields

    private IPFX pfx;
    private IDeviceService deviceService;
    private IUserManager userManager;
    private IShareCheckinHelper shareCheckinHelper;
    /// <summary>
    /// Starts as Loading until Items is first set.
    /// </summary>
    private ContentViewState _viewState = ContentViewState.Loading;
    private const int MONTH_COUNT = 13;
    private bool _isFirstAppearance = true;
    CancellationTokenSource _cts;

    #endregion
    
    #region Overrides
    
    public override async void PageAppearing()
    {
        if (_isFirstAppearance)
        {
            await Function();
            // Cleared only after Function finishes, so an appearance that arrives during the first
            // load runs Function again.
            _isFirstAppearance = false;
        }
        pfx.ActivityDataChanged += PFXActivityDataChanged_Handler;
    }


    #endregion

    #region Public Properties

    public DXActivityGroup[] Items
    {
        get => _items;
        set
        {
            SetProperty(ref _items, value);
            // A null or zero-length array gives Empty; for example, three groups give Default.
            ViewState = value != null && value.Count() > 0 ? ContentViewState.Default : ContentViewState.Empty;
        }
    }

    public ContentViewState ViewState
    {
        get => _viewState;
        set => SetProperty(ref _viewState, value);
    }


    public bool IsMember { get; }

    public ICommand OpenCommand { get; }

    public ICommand HeaderClickCommand { get; }

    public ICommand DownloadCheckInCommand { get; }

    public ICommand OpenMemberWebsiteCommand { get; }

    #endregion

    public override void OnPageCleanup()
    {
      
    }

    #region Private Methods

    private async void PFXActivityDataChanged_Handler(object sender, EventArgs e)
    {
        await Function();
    }

    #endregion
}
