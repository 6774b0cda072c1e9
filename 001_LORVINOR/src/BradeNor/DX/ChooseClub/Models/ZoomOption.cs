namespace BradeNor.DX.ChooseClub.Models;

/// <summary>
/// Which way the map zooms.
/// </summary>
public enum ZoomOption
{
    ZoomIn,
    ZoomOut
}
