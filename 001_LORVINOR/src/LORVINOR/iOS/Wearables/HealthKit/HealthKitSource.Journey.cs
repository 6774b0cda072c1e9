using Foundation;
using HealthKit;
using LORVINOR.Core;

namespace LORVINOR.iOS.Wearables.HealthKit
{
	public partial class HealthKitSource
	{
		/// <summary>
		/// The workouts in the health store that started since the given day, for the activity history;
		/// none while the member keeps their health data from the app.
		/// </summary>
		public async Task<IReadOnlyList<WearableWorkout>> GetWorkouts(DateTime since)
		{
			if (!IsEnabled)
				return [];
			HealthStore ??= new HKHealthStore();
			var predicate = HKQuery.GetPredicateForSamples((NSDate)since, (NSDate)DateTime.UtcNow, HKQueryOptions.StrictStartDate);
			return await ReadWorkouts(predicate);
		}
	}
}
