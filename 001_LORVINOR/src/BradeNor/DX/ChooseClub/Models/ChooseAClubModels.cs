using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Models;


/// <summary>
/// Carries the chosen club card and its position in the list.
/// </summary>
public partial class ClubSelectedEventArgs : EventArgs
{
    public ClubSelectedEventArgs(ClubCardViewModel selectedClub, int index)
    {
        SelectedClub = selectedClub;
        Index = index;
    }

#region BindingProperties

    public ClubCardViewModel SelectedClub { get; set; }

    public int Index { get; set; }
#endregion

}

/// <summary>
/// Map centre and zoom level after the map moves.
/// </summary>
public partial class MapPositionChangedEventArgs : EventArgs
{
    public MapPositionChangedEventArgs(LatLong coords, double zoomLevel)
    {
        Coords = coords;
        ZoomLevel = zoomLevel;
    }

    #region BindingProperties
    public LatLong Coords { get; }
 
    public double ZoomLevel { get; }
    
    #endregion
}

/// <summary>
/// Wraps the zoom option that was requested.
/// </summary>
public partial class MapZoomChangedEventArgs : EventArgs
{
    public MapZoomChangedEventArgs(ZoomOption option)
    {
        Option = option;
    }
    public ZoomOption Option { get; }
}

public partial class ClubSelectedEventArgs
{
    /// <summary>
    /// A club chosen on the map, wherever it stands in the list.
    /// </summary>
    public ClubSelectedEventArgs(ClubCardViewModel selectedClub) : this(selectedClub, -1)
    {
    }

    public ClubCardViewModel ClubCard => SelectedClub;

    /// <summary>
    /// Set by a listener that has dealt with the choice, so later ones leave it.
    /// </summary>
    public bool IsHandled { get; set; }
}

public partial class MapPositionChangedEventArgs
{
    /// <summary>
    /// A move of the map's centre that keeps its zoom.
    /// </summary>
    public MapPositionChangedEventArgs(LatLong coords) : this(coords, double.NaN)
    {
    }
}

public partial class MapZoomChangedEventArgs
{
    /// <summary>
    /// A zoom to the level given.
    /// </summary>
    public MapZoomChangedEventArgs(double zoomLevel) => ZoomLevel = zoomLevel;

    public double? ZoomLevel { get; }
}

/// <summary>
/// A zoom by a number of levels from the map's own (+1 in, -1 out).
/// </summary>
public class MapZoomDeltaChangedEventArgs : MapZoomChangedEventArgs
{
    public MapZoomDeltaChangedEventArgs(double delta) : base(delta > 0 ? ZoomOption.ZoomIn : ZoomOption.ZoomOut) => Delta = delta;

    public double Delta { get; }
}

/// <summary>
/// A place clubs are searched around; IsMyLocation where it is the member's own.
/// </summary>
public record DXClubLocation(double Latitude, double Longitude, bool IsMyLocation = false) : ILocation;
