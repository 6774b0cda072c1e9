using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Models;


/// <summary>
/// Carries the chosen club card and its position in the list.
/// </summary>
public class ClubSelectedEventArgs : EventArgs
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
public class MapPositionChangedEventArgs : EventArgs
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
public class MapZoomChangedEventArgs : EventArgs
{
    public MapZoomChangedEventArgs(ZoomOption option)
    {
        Option = option;
    }
    public ZoomOption Option { get; }
}
