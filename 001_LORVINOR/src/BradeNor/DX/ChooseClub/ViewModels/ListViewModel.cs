using BradeNor.DX.ChooseClub.Models;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

/// <summary>
/// The clubs as the chooser's list and map show them: the clubs found, the map's state, and the
/// club chosen on either.
/// </summary>
public class ListViewModel : ViewModelBase
{
    public event EventHandler<ClubSelectedEventArgs> ClubSelected;

    public ClubCardCollection Clubs { get; } = new();

    public DXChooseAClubMapState MapState { get; set; } = new();

    /// <summary>
    /// The club chosen becomes the map's and tells the list and the map.
    /// </summary>
    public void SelectClub(ClubCardViewModel club)
    {
        MapState.SelectedClub = club;
        ClubSelected?.Invoke(this, new ClubSelectedEventArgs(club, Clubs.IndexOf(club)));
    }
}

/// <summary>
/// Club cards whose whole content is replaced at once; Reset tells it has been.
/// </summary>
public class ClubCardCollection : System.Collections.ObjectModel.ObservableCollection<ClubCardViewModel>
{
    public event Action Reset;

    public void ReplaceAll(IEnumerable<ClubCardViewModel> clubs)
    {
        ClearItems();
        foreach (var club in clubs)
            Add(club);
        Reset?.Invoke();
    }
}

/// <summary>
/// The chooser's map as it stands: whether it is ready and has a size, its centre and zoom, the
/// club chosen on it; while it handles a move or a zoom it takes no other.
/// </summary>
public class DXChooseAClubMapState
{
    public bool IsMapReady { get; set; }

    public double MapOriginalSize { get; set; }

    public LatLong MapCenter { get; set; } = new(0, 0);

    public double ZoomLevel { get; set; }

    public ClubCardViewModel SelectedClub { get; set; }

    public bool IsHandlingExecution { get; private set; }

    /// <summary>
    /// The map moved: its new centre (and zoom, where the move gives one) is the state's.
    /// </summary>
    public void MoveRequested(ListViewModel viewModel, MapPositionChangedEventArgs e) => Handle(() =>
    {
        MapCenter = e.Coords;
        if (!double.IsNaN(e.ZoomLevel))
            ZoomLevel = e.ZoomLevel;
    });

    /// <summary>
    /// The map zoomed: to a level, or by a number of levels.
    /// </summary>
    public void ZoomRequested(ListViewModel viewModel, MapZoomChangedEventArgs e) => Handle(() =>
        ZoomLevel = e switch
        {
            MapZoomDeltaChangedEventArgs delta => ZoomLevel + delta.Delta,
            { ZoomLevel: { } level } => level,
            _ => ZoomLevel + (e.Option == ZoomOption.ZoomIn ? 1 : -1)
        });

    void Handle(Action action)
    {
        IsHandlingExecution = true;
        try
        {
            action();
        }
        finally
        {
            IsHandlingExecution = false;
        }
    }
}
