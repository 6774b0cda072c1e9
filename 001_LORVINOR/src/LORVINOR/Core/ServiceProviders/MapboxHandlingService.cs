using System.Text.Json;
using BradeNor.DX.ChooseClub.Models;
using LORVINOR.Core.DTO.MapBox;
using LORVINOR.Core.Interfaces.Mapbox;

namespace LORVINOR.Core.ServiceProviders
{
    /// <summary>
    /// Keeps what the web map shows: a zoom level between the map's bounds, its centre and the
    /// chosen club.
    /// </summary>
    public class MapboxHandlingService : IMapboxHandlingService
    {
        const double MinZoom = 0;
        const double MaxZoom = 22;

        public double ZoomLevel { get; private set; } = 10;

        public LatLong Center { get; private set; }

        public IClubItem SelectedItem { get; private set; }

        public void AdjustMapboxZoom(ZoomOption option) =>
            ZoomLevel = Math.Clamp(ZoomLevel + (option == ZoomOption.ZoomIn ? 1 : -1), MinZoom, MaxZoom);

        public void SetMapboxCenter(LatLong center, double zoomLevel)
        {
            Center = center;
            ZoomLevel = Math.Clamp(zoomLevel, MinZoom, MaxZoom);
        }

        public void SelectItemOnMapbox(IClubItem club) => SelectedItem = club;

        public void UnselectItemOnMapbox() => SelectedItem = null;

        /// <summary>
        /// A message of the map's script: a JSON object that names its message.
        /// </summary>
        public bool IsValidMapboxMessage(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
                return false;
            try
            {
                using var document = JsonDocument.Parse(message);
                return document.RootElement.ValueKind == JsonValueKind.Object && document.RootElement.TryGetProperty("messageName", out _);
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
