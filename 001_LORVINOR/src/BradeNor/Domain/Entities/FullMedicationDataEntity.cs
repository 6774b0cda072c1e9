#nullable enable
using BradeNor.DataAccess.Services;

namespace BradeNor.Domain.Entities
{
    /// <summary>
    /// A medication as the device's database keeps it, under an id of its own (HkCuid).
    /// </summary>
    public class FullMedicationDataEntity(MedicationData medication)
    {
        public string HkCuid { get; } = Guid.NewGuid().ToString();

        public MedicationData Medication { get; } = medication;
    }
}
