namespace LORVINOR.Core.Services.MasterDataSyncronisation
{
    /// <summary>
    /// The reference data the app keeps in step with the backend (amenities' texts, maintenance).
    /// </summary>
    public interface IMasterDataSyncService
    {
    }
}
