using Foundation;
using HealthKit;
using LORVINOR.Core;

namespace LORVINOR.iOS.Wearables.HealthKit
{
	public partial class HealthKitSource
	{
		/// <summary>
		/// Whether the member lets the app read the source's health data; they are asked the first time.
		/// </summary>
		public async Task<WearableSourceState> GetSourceState()
		{
			if (!IsAvailable)
				return WearableSourceState.NotAvailable;
			HealthStore ??= new HKHealthStore();
			var (granted, _) = await HealthStore.RequestAuthorizationToShareAsync(new NSSet(), SupportedData);
			return granted ? WearableSourceState.Ok : WearableSourceState.Disabled;
		}

		/// <summary>
		/// The workouts and the active energy burned that started since the last read; this read's
		/// date is kept for the next one.
		/// </summary>
		public async Task<WearableActivity> Sync()
		{
			HealthStore ??= new HKHealthStore();
			var since = _kvpStoreService.GetValue<DateTime?>(SourceSyncDateKey) ?? DateTime.MinValue;
			var until = DateTime.UtcNow;
			var predicate = HKQuery.GetPredicateForSamples((NSDate)since, (NSDate)until, HKQueryOptions.StrictStartDate);
			var workouts = await ReadWorkouts(predicate);
			var burned = (await Read(burnedType, predicate)).OfType<HKQuantitySample>().Sum(s => s.Quantity);
			_kvpStoreService.SetValue(SourceSyncDateKey, until);
			return new WearableActivity(workouts, burned, until);
		}

		async Task<List<WearableWorkout>> ReadWorkouts(NSPredicate predicate) =>
			(await Read(workoutType, predicate)).OfType<HKWorkout>()
				.Select(w => new WearableWorkout(w.WorkoutActivityType, (DateTime)w.StartDate, (DateTime)w.EndDate, w.TotalEnergyBurned))
				.ToList();

		Task<HKSample[]> Read(HKSampleType type, NSPredicate predicate)
		{
			var read = new TaskCompletionSource<HKSample[]>();
			HealthStore.ExecuteQuery(new HKSampleQuery(type, predicate, 0, null, (_, results, _) => read.TrySetResult(results ?? [])));
			return read.Task;
		}
	}
}
