/*
 * On Android the HealthKit service does nothing: access requests always report false, and
 * medication updates are ignored.
 */
#nullable enable
namespace BradeNor.DataAccess.Services
{
    public partial class HealthService
    {
        private sealed class HealthKitService : IHealthKitService
        {
            public Task<bool> RequestHealthKitAccessAsync() { return Task.FromResult(false); }
            public void UpdateMedication(List<MedicationData> data) { return; }
        }
    }
}
