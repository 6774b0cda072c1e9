/*
 * Access requests complete at once with false, and any medication list passed to UpdateMedication
 * is dropped without being read.
 */
#nullable enable
namespace BradeNor.DataAccess.Services
{
    /// <summary>
    /// Nothing should happen on Windows
    /// </summary>
    public partial class HealthService
    {
        private sealed class HealthKitService : IHealthKitService
        {
            public Task<bool> RequestHealthKitAccessAsync() { return Task.FromResult(false); }
            public void UpdateMedication(List<MedicationData> data) { return; }
        }
    }
}
