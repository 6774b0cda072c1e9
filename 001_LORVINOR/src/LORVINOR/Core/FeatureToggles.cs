using System.Runtime.CompilerServices;
using LORVINOR.Utilities;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's feature toggles, which the feature toggles debug page lists: the flags the app ships
    /// with (static) and, in Local, the flags whose remote value counts over the app's own.
    /// </summary>
    public class FeatureToggles
    {
        public static FlagProperty<bool> ExerciseFrequency => new(FeatureFlags.ExerciseFrequencyFlagEnabled, false);

        public static FlagProperty<bool> ExerciseFrequencyEntry => new(FeatureFlags.IsExerciseFrequencyEntryFlagEnabled, false);

        public static FlagProperty<bool> MetconRoutine => new(FeatureFlags.IsMetconRoutineFeatureEnabled, false);

        public CombinedFeatureToggles Local { get; } = new();
    }

    /// <summary>
    /// The flags set both in the app and by the remote configuration.
    /// </summary>
    public class CombinedFeatureToggles
    {
        public FlagProperty<FlagPriority<bool>> HomePageOccupancy =>
            new(new(true, RemoteConfigService.HomePageOccupancyConfig.Enabled), true);

        public FlagProperty<FlagPriority<bool>> NewBenefitsTabPerks =>
            new(new(true, RemoteConfigService.NewBenefitsTabConfig.PerksEnabled()), true);
    }

    /// <summary>
    /// A flag's value and whether it may be switched; it reads as (switched on, enabled).
    /// </summary>
    public class FlagProperty<T>(T value, bool isEnabled) : ITuple
    {
        public T Value => value;

        public int Length => 2;

        public object this[int index] => index == 0 ? (value is FlagPriority<bool> priority ? priority.Value : value) : isEnabled;
    }

    /// <summary>
    /// A flag's own value and its remote one; the remote value counts when there is one.
    /// </summary>
    public class FlagPriority<T>(T local, T? remote) where T : struct
    {
        public T Value => remote ?? local;
    }

    /// <summary>
    /// What a service answered, and whether it answered its defaults for want of real data.
    /// </summary>
    public record ExtendedPropertyResult<T>(T Result, bool UsedDefault);

    public class ExtendedPropertyService : IExtendedPropertyService
    {
        public FeatureToggles FeatureToggles { get; } = new();

        public Task<ExtendedPropertyResult<FeatureToggles>> GetFeatureFlagsAsync() =>
            Task.FromResult(new ExtendedPropertyResult<FeatureToggles>(FeatureToggles, false));
    }
}
