/*
 * Implements the HealthKit service on iOS. It asks the user for permission to read and write body
 * mass through a lazily created HKHealthStore, and records a granted permission in app
 * preferences. It also converts incoming medication data to entities and saves them, with any
 * restrictions, to the local database resolved from the app's service container.
 */
#nullable enable
using Foundation;

using HealthKit;

using Microsoft.Extensions.DependencyInjection;

using BradeNor.Domain.Entities;

namespace BradeNor.DataAccess.Services
{
    public partial class HealthService
    {
        private sealed class HealthKitService : IHealthKitService
        {
            /// <summary>
            /// Stays null until the first access request, then the same store is reused.
            /// </summary>
            private HKHealthStore? _healthStore;

            public async Task<bool> RequestHealthKitAccessAsync()
            {
                _healthStore ??= new HKHealthStore();

                var typesToWrite = new NSSet(HKQuantityType.Create(HKQuantityTypeIdentifier.BodyMass));
                var typesToRead = new NSSet(HKQuantityType.Create(HKQuantityTypeIdentifier.BodyMass));

                var (success, error) = await _healthStore.RequestAuthorizationToShareAsync(typesToWrite, typesToRead);

                // Only a grant is stored; a refusal or error leaves the preference as it was
                // rather than setting it to false.
                if (success)
                {
                    var prefs = App.Current.Services.GetRequiredService<IPreferences>();

                    prefs.Set(AccountPreference.AuthorizedHealthAccess, true);
                }

                return success;
            }

            public void UpdateMedication(List<MedicationData> data)
            {
                // The using declaration disposes the database service when the method ends, after
                // every item has been saved.
                using var dbContext = App.Current.Services.GetRequiredService<ILocalDBService>();

                foreach (var medication in data)
                {
                    var update = new FullMedicationDataEntity(medication);

                    dbContext.SaveMedication(update);
                    // The restriction is saved against the HkCuid of the entity built above.
                    if (medication.Restriction != null)
                        dbContext.SaveMedicationRestriction(update.HkCuid, medication.Restriction);
                }
            }
        }
    }
}
