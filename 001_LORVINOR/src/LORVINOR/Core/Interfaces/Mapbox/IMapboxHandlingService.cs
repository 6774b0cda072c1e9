using BradeNor.DX.ChooseClub.Models;
using LORVINOR.Core.DTO.MapBox;

namespace LORVINOR.Core.Interfaces.Mapbox
{
    /// <summary>
    /// What the web map shows: its zoom, its centre and the club chosen on it; and which of its
    /// messages the app reads.
    /// </summary>
    public interface IMapboxHandlingService
    {
        void AdjustMapboxZoom(ZoomOption option);

        void SetMapboxCenter(LatLong center, double zoomLevel);

        void SelectItemOnMapbox(IClubItem club);

        void UnselectItemOnMapbox();

        bool IsValidMapboxMessage(string message);
    }
}
