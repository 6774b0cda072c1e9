using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.CustomControls;

public partial class DXMapView
{
    /// <summary>
    /// The web map moved its centre.
    /// </summary>
    public event EventHandler<MapPositionChangedEventArgs> MapMoveRequested;

    /// <summary>
    /// The web map changed its zoom.
    /// </summary>
    public event EventHandler<MapZoomChangedEventArgs> MapZoomRequested;

    /// <summary>
    /// The map marks the cards' clubs.
    /// </summary>
    public void SetClubs(IEnumerable<ClubCardViewModel> clubs) => ItemsSource = clubs.Select(card => card.Club).Where(club => club is not null).ToList();

    public void SetSelectedClub(ClubCardViewModel club) => SelectedItem = club;

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == MapCenterProperty.PropertyName && MapCenter is not null)
            MapMoveRequested?.Invoke(this, new MapPositionChangedEventArgs(MapCenter, ZoomLevel));
        else if (propertyName == ZoomLevelProperty.PropertyName)
            MapZoomRequested?.Invoke(this, new MapZoomChangedEventArgs(ZoomLevel));
    }
}
