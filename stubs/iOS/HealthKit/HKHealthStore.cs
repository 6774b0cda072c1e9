// Stand-in for HealthKit: the device's health store is a list of samples (steps, energy, body mass,
// workouts) that a test fills through HKHealthStore.Samples, or a run through the setting
// IOS_HOST_HEALTH_WORKOUTS="type,days ago,minutes,kcal;..." (workouts starting at noon that day);
// queries read it. Asking for access is answered as the user allowing it.
using System.Globalization;
using Foundation;

namespace HealthKit;

public enum HKQuantityTypeIdentifier { BodyMass, Height, ActiveEnergyBurned, StepCount, DistanceWalkingRunning }

[Flags]
public enum HKQueryOptions : ulong { None = 0, StrictStartDate = 1, StrictEndDate = 2 }

public partial class HKObjectType : NSObject
{
    public static HKQuantityType GetQuantityType(HKQuantityTypeIdentifier identifier) => HKQuantityType.Create(identifier);
}

public partial class HKSampleType : HKObjectType { }

public partial class HKQuantityType : HKSampleType
{
    HKQuantityType(HKQuantityTypeIdentifier identifier) => Identifier = identifier;
    public HKQuantityTypeIdentifier Identifier { get; }
    public static HKQuantityType Create(HKQuantityTypeIdentifier identifier) => new(identifier);
    public override bool Equals(object obj) => obj is HKQuantityType t && t.Identifier == Identifier;
    public override int GetHashCode() => Identifier.GetHashCode();
}

public partial class HKWorkoutType : HKSampleType
{
    public static HKWorkoutType Create() => new();
    public override bool Equals(object obj) => obj is HKWorkoutType;
    public override int GetHashCode() => 1;
}

public abstract partial class HKSample : NSObject
{
    public abstract HKSampleType SampleType { get; }
    public NSDate StartDate { get; init; }
    public NSDate EndDate { get; init; }
}

/// <summary>An amount of one quantity type (steps as a count, energy in kilocalories, mass in kilograms).</summary>
public partial class HKQuantitySample : HKSample
{
    public HKQuantitySample(HKQuantityType quantityType, double quantity, DateTime start, DateTime end)
    {
        QuantityType = quantityType;
        Quantity = quantity;
        StartDate = (NSDate)start;
        EndDate = (NSDate)end;
    }
    public HKQuantityType QuantityType { get; }
    public double Quantity { get; }
    public override HKSampleType SampleType => QuantityType;
}

public partial class HKWorkout : HKSample
{
    public HKWorkout(string activityType, DateTime start, DateTime end, double totalEnergyBurned)
    {
        WorkoutActivityType = activityType;
        StartDate = (NSDate)start;
        EndDate = (NSDate)end;
        TotalEnergyBurned = totalEnergyBurned;
    }
    public string WorkoutActivityType { get; }
    public double TotalEnergyBurned { get; }
    public double Duration => ((DateTime)EndDate - (DateTime)StartDate).TotalSeconds;
    public override HKSampleType SampleType => HKWorkoutType.Create();
}

public partial class HKQuery : NSObject
{
    public static NSPredicate GetPredicateForSamples(NSDate startDate, NSDate endDate, HKQueryOptions options) => new()
    {
        Evaluate = o => o is HKSample s && ((DateTime)s.StartDate >= (DateTime)startDate || !options.HasFlag(HKQueryOptions.StrictStartDate) && (DateTime)s.EndDate > (DateTime)startDate)
            && ((DateTime)s.EndDate <= (DateTime)endDate || !options.HasFlag(HKQueryOptions.StrictEndDate) && (DateTime)s.StartDate < (DateTime)endDate),
    };
}

public delegate void HKSampleQueryResultsHandler(HKSampleQuery query, HKSample[] results, NSError error);

public partial class HKSampleQuery(HKSampleType sampleType, NSPredicate predicate, nuint limit, NSSortDescriptor[] sortDescriptors, HKSampleQueryResultsHandler resultsHandler) : HKQuery
{
    internal void Run(IEnumerable<HKSample> samples)
    {
        // The sort descriptors are ignored: results always come oldest start first, whatever
        // descriptors HealthKit would sort by.
        var found = samples.Where(s => s.SampleType.Equals(sampleType) && (predicate?.Evaluate(s) ?? true)).OrderBy(s => (DateTime)s.StartDate);
        resultsHandler(this, (limit == 0 ? found : found.Take((int)limit)).ToArray(), null);
    }
}

public partial class HKHealthStore : NSObject
{
    /// <summary>The device's health data; a test adds samples here.</summary>
    public static List<HKSample> Samples { get; } = (Environment.GetEnvironmentVariable("IOS_HOST_HEALTH_WORKOUTS") ?? "")
        .Split(';', StringSplitOptions.RemoveEmptyEntries)
        .Select(workout => workout.Split(','))
        .Select(w =>
        {
            var start = DateTime.UtcNow.Date.AddDays(-int.Parse(w[1])).AddHours(12);
            return (HKSample)new HKWorkout(w[0], start, start.AddMinutes(double.Parse(w[2], CultureInfo.InvariantCulture)), double.Parse(w[3], CultureInfo.InvariantCulture));
        })
        .ToList();

    public static bool IsHealthDataAvailable => true;

    public Task<(bool, NSError)> RequestAuthorizationToShareAsync(NSSet typesToShare, NSSet typesToRead) =>
        Task.FromResult<(bool, NSError)>((true, null));

    public void ExecuteQuery(HKQuery query)
    {
        // The handler runs at once on this thread, where HealthKit calls it later on a background
        // queue; any query other than a sample query never answers.
        if (query is HKSampleQuery sampleQuery)
            sampleQuery.Run(Samples.ToList());
    }
}
