#nullable enable
using BradeNor.Domain.Entities;

namespace BradeNor.DataAccess.Services
{
    /// <summary>
    /// The device's health store: access to it, and the member's medications kept on the device.
    /// </summary>
    public interface IHealthKitService
    {
        Task<bool> RequestHealthKitAccessAsync();

        void UpdateMedication(List<MedicationData> data);
    }

    /// <summary>
    /// A medication the member takes, with what it restricts.
    /// </summary>
    public class MedicationData
    {
        public string? Restriction { get; set; }
    }

    /// <summary>
    /// The app's database on the device; disposed when its work is done.
    /// </summary>
    public interface ILocalDBService : IDisposable
    {
        void SaveMedication(FullMedicationDataEntity medication);

        void SaveMedicationRestriction(string hkCuid, string restriction);
    }

    /// <summary>
    /// The keys of the member's account preferences.
    /// </summary>
    public static class AccountPreference
    {
        /// <summary>
        /// Whether the member let the app use the device's health store.
        /// </summary>
        public const string AuthorizedHealthAccess = nameof(AuthorizedHealthAccess);
    }
}
