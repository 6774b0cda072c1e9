/*
 * Builds a HealthKitSource over an in-memory key-value store and puts health samples into the
 * static HKHealthStore.Samples list. Turning the source on through WearablesService does the first
 * read. Samples added after it are then expected from the next Sync, and the earlier workout is
 * not.
 */
using HealthKit;
using LORVINOR.Core;
using LORVINOR.iOS.Wearables;
using LORVINOR.iOS.Wearables.HealthKit;

namespace LORVINOR.Tests;

/// <summary>
/// Health data: turning the platform's sources on reads the health store, and each read takes only what is new.
/// </summary>
public class HealthTests
{
    /// <summary>
    /// Keeps values in a dictionary. GetValue returns default for a missing key and casts the
    /// stored object, so a stored value of another type throws.
    /// </summary>
    class MemoryStore : IKVPStoreService
    {
        readonly Dictionary<string, object> _values = new();
        public void SetValue(string key, object value) => _values[key] = value;
        public void RemoveValue(string key) => _values.Remove(key);
        public T GetValue<T>(string key) => _values.TryGetValue(key, out var value) ? (T)value : default;
        public void ClearOnLogout() => _values.Clear();
    }

    [Fact]
    public async Task Turning_health_on_reads_the_store_and_the_next_read_takes_the_new_workouts_and_energy()
    {
        var source = new HealthKitSource(new MemoryStore());
        var earlier = DateTime.UtcNow.AddHours(-2);
        // Samples is static, so it is emptied before this test adds its own.
        HKHealthStore.Samples.Clear();
        HKHealthStore.Samples.Add(new HKWorkout("Running", earlier, earlier.AddMinutes(30), 300));

        // The first read happens here and takes the earlier running workout, so it must not appear
        // in the next Sync.
        await new WearablesService([source]).EnableSource(typeof(WearableInitializer), true);
        var now = DateTime.UtcNow;
        HKHealthStore.Samples.Add(new HKWorkout("Cycling", now, now.AddMilliseconds(1), 80));
        HKHealthStore.Samples.Add(new HKQuantitySample(HKQuantityType.Create(HKQuantityTypeIdentifier.ActiveEnergyBurned), 120, now, now.AddMilliseconds(1)));
        HKHealthStore.Samples.Add(new HKQuantitySample(HKQuantityType.Create(HKQuantityTypeIdentifier.StepCount), 5000, now, now.AddMilliseconds(1)));
        // The new samples end a millisecond after now, and the delay leaves them in the past when
        // Sync reads.
        await Task.Delay(10);
        var next = await source.Sync();

        // Only the cycling workout and its energy are expected; the step count sample is added but
        // not checked.
        Assert.Equal(["Cycling"], next.Workouts.Select(w => w.ActivityType));
        Assert.Equal(120, next.ActiveEnergyBurned);
    }
}
