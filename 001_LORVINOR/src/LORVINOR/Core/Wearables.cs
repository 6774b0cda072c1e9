using CommunityToolkit.Mvvm.Messaging;
using Serilog;

namespace LORVINOR.Core
{
    public enum WearableKey
    {
        HealthKit,
        Peloton,
        Apple,
        GoogleFit,
        FreeFormActivity
    }

    public enum WearableSourceState
    {
        Ok,
        Disabled,
        NotAvailable
    }

    /// <summary>
    /// A source of the member's activity: a health store or a wearable.
    /// </summary>
    public interface IWearableSource
    {
        WearableKey NameKey { get; }

        event EventHandler<WearableSourceState> OnStateChanged;

        void AdjustState(WearableSourceState state);

        /// <summary>
        /// Whether the member lets the app read the source.
        /// </summary>
        Task<WearableSourceState> GetSourceState();

        /// <summary>
        /// Reads what the source recorded since it was last read.
        /// </summary>
        Task<WearableActivity> Sync();

        /// <summary>
        /// Whether the member turned the source on in the app.
        /// </summary>
        bool IsEnabled { get; }

        event EventHandler<WearableSourceState> IsEnabledChanged;

        Task DisconnectWearableSource(DisableWearableSource reason);

        /// <summary>
        /// Turns the source on at the member's request.
        /// </summary>
        void ManualConnect();

        /// <summary>
        /// The system's screen where the member lets the app read the source.
        /// </summary>
        void OpenPrivacyScreen();
    }

    /// <summary>
    /// Why a source is disconnected: to connect it again, or for nothing more.
    /// </summary>
    public enum DisableWearableSource
    {
        None,
        Connect
    }

    /// <summary>
    /// What a source recorded between two reads: its workouts and the active energy burned.
    /// </summary>
    public record WearableActivity(IReadOnlyList<WearableWorkout> Workouts, double ActiveEnergyBurned, DateTime Until);

    public record WearableWorkout(string ActivityType, DateTime Start, DateTime End, double EnergyBurned);

    /// <summary>
    /// A source's own keys for its saved state and the date it was last read.
    /// </summary>
    public abstract class BaseSource
    {
        public abstract WearableKey NameKey { get; }

        protected abstract string SourceStateKey { get; }

        protected abstract string SourceSyncDateKey { get; }

        /// <summary>
        /// The keys the source's saved state is kept under.
        /// </summary>
        internal IEnumerable<string> StateKeys => [SourceStateKey, SourceSyncDateKey];
    }

    public static class TrackApplication
    {
        public static WearablesHelperService WearablesHelperService { get; } = new();
    }

    /// <summary>
    /// The sources' saved state in the app's store.
    /// </summary>
    public class WearablesHelperService
    {
        static IKVPStoreService Store => BradeNor.DependencyContainer.Resolve<IKVPStoreService>();

        public void GetState(BaseSource source, Action<object> onState) =>
            onState(source.StateKeys.ToDictionary(key => key, key => Store.GetValue<object>(key)));

        public void ClearSourceState(BaseSource source)
        {
            foreach (var key in source.StateKeys)
                Store.RemoveValue(key);
        }
    }

    /// <summary>
    /// Turns the platform's wearable parts on.
    /// </summary>
    public interface IWearableInitializer
    {
        bool IsInited { set; }
    }

    public interface IWearablesService
    {
        /// <summary>
        /// Turns sources on: the sources of that type, or all the platform's when the type is the platform's initializer.
        /// </summary>
        Task EnableSource(Type sourceType, bool enable);

        /// <summary>
        /// Whether the platform has a source of activity to connect.
        /// </summary>
        bool AreWearablesSupported();

        void LogStartE2EPFConnectEvent();

        void LogPairingMethodEvent(PairingMethods method);

        /// <summary>
        /// The fitness trackers the member connected.
        /// </summary>
        IEnumerable<FitnessTrackerSubscription> SubscribedWearables { get; }

        /// <summary>
        /// The fitness trackers the member can connect on this device.
        /// </summary>
        Task<IEnumerable<FitnessTrackerSubscription>> GetFitnessTrackerSources();

        /// <summary>
        /// Connects the tracker; false when there is none to connect.
        /// </summary>
        Task<bool> SubscribeToFitnessTracker(FitnessTrackerSubscription subscription);
    }

    /// <summary>
    /// A fitness tracker the member can connect, by its source.
    /// </summary>
    public record FitnessTrackerSubscription(FitnessTrackerSource Source);

    /// <summary>
    /// A source of fitness data: its id (such as Constants.AppleHealth) and the key of the device's source.
    /// </summary>
    public record FitnessTrackerSource(string SourceId, WearableKey NameKey);

    /// <summary>
    /// A fitness tracker was connected or disconnected.
    /// </summary>
    public record WearableSourceStateChangedMessage(WearableKey NameKey, WearableSourceState State);

    /// <summary>
    /// How the member gave a measurement: typed in, or from a connected source.
    /// </summary>
    public enum PairingMethods
    {
        Manual
    }

    /// <summary>
    /// The member's activity sources. A source that is turned on and readable is read at once.
    /// </summary>
    public class WearablesService(IEnumerable<IWearableSource> sources) : IWearablesService
    {
        public bool AreWearablesSupported() => sources.Any();

        public void LogStartE2EPFConnectEvent() => Log.Information("Connecting an activity source started");

        public void LogPairingMethodEvent(PairingMethods method) => Log.Information("Measurement given by {Method}", method);

        public IEnumerable<FitnessTrackerSubscription> SubscribedWearables => sources.Where(s => s.IsEnabled).Select(ToSubscription).ToList();

        public Task<IEnumerable<FitnessTrackerSubscription>> GetFitnessTrackerSources() =>
            Task.FromResult<IEnumerable<FitnessTrackerSubscription>>(sources.Select(ToSubscription).ToList());

        public async Task<bool> SubscribeToFitnessTracker(FitnessTrackerSubscription subscription)
        {
            var source = sources.FirstOrDefault(s => subscription != null && s.NameKey == subscription.Source.NameKey);
            if (source == null)
                return false;
            source.ManualConnect();
            await EnableSource(source.GetType(), true);
            WeakReferenceMessenger.Default.Send(new WearableSourceStateChangedMessage(source.NameKey, WearableSourceState.Ok));
            return true;
        }

        static FitnessTrackerSubscription ToSubscription(IWearableSource source) =>
            new(new FitnessTrackerSource(source.NameKey is WearableKey.HealthKit or WearableKey.Apple ? LORVINOR.Utilities.Constants.AppleHealth : source.NameKey.ToString(), source.NameKey));

        public async Task EnableSource(Type sourceType, bool enable)
        {
            var platformWide = typeof(IWearableInitializer).IsAssignableFrom(sourceType);
            foreach (var source in sources.Where(s => platformWide || sourceType.IsInstanceOfType(s)))
            {
                var state = enable ? await source.GetSourceState() : WearableSourceState.Disabled;
                source.AdjustState(state);
                if (state == WearableSourceState.Ok)
                    await source.Sync();
            }
        }
    }

    /// <summary>
    /// The wearables part of the app's services.
    /// </summary>
    public class WearablesPlatform
    {
        public static WearablesPlatform Instance { get; } = new();

        public T GetService<T>() => BradeNor.DependencyContainer.Resolve<T>();
    }

    /// <summary>
    /// Logs of the app's parts.
    /// </summary>
    public enum PFLogSource
    {
        Wearable
    }

    public static class HLogger
    {
        public static void Trace(object state, PFLogSource source) =>
            Log.ForContext("Source", source).Verbose("{@State}", state);

        public static void Error(Exception exception, string message, PFLogSource source) =>
            Log.ForContext("Source", source).Error(exception, message);
    }
}
