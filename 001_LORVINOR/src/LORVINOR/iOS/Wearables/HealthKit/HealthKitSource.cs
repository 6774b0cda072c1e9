/*
 * Represents Apple Health as a wearable data source. The constructor resolves the HealthKit types
 * for body mass, height, active energy burned and workouts, and the source names its own keys for
 * stored state and sync date. CloseAccess disposes the health store and clears the source's stored
 * state, logging any failure instead of letting it propagate.
 */
using System;
using System.Runtime.CompilerServices;
using Foundation;
using HealthKit;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using ObjCNameValuePair = Foundation.NSMutableDictionary<Foundation.NSString, Foundation.NSObject>;

namespace LORVINOR.iOS.Wearables.HealthKit
{
	public partial class HealthKitSource : BaseSource, IWearableSource
	{
		readonly HKQuantityType weightType;
		readonly HKQuantityType heightType;
		readonly HKQuantityType burnedType;
		readonly HKSampleType workoutType;

		readonly IKVPStoreService _kvpStoreService;

		Action<WearableKey> _lostPermissionsCallback;

		public override WearableKey NameKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return WearableKey.HealthKit; }
		}

		/// <summary>
		/// Fixed key strings for this source's stored state and sync date; if a string changes,
		/// values saved under the old one are no longer found under the new one.
		/// </summary>
		protected override string SourceStateKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "HealthKitSource.SourceStateKey"; }
		}
		protected override string SourceSyncDateKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "HealthKitSource.SourceSyncDateKey"; }
		}

		static HKObjectType CommonWorkoutType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Creates a new workout type object on every read.
				return HKWorkoutType.Create();
			}
		}

		NSSet SupportedData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The four types this source works with: workout, weight, height and active energy
				// burned.
				return NSSet.MakeNSObjectSet(new NSObject[] { CommonWorkoutType, weightType, heightType, burnedType });
			}
		}

		public bool IsAvailable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Re-read on each access, because HealthKit reports whether health data exists on
				// this device.
				return HKHealthStore.IsHealthDataAvailable;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HealthKitSource(IKVPStoreService kvpStoreService)
		{
			weightType = HKObjectType.GetQuantityType(HKQuantityTypeIdentifier.BodyMass);
			heightType = HKObjectType.GetQuantityType(HKQuantityTypeIdentifier.Height);
			burnedType = HKObjectType.GetQuantityType(HKQuantityTypeIdentifier.ActiveEnergyBurned);

			workoutType = HKWorkoutType.Create();

			_kvpStoreService = kvpStoreService;
		}

		public Action<WearableKey> lostPermissionsCallback
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_lostPermissionsCallback = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void LogDebugStates()
		{
			// Writes the helper service's view of this source's state to the trace log.
			TrackApplication.WearablesHelperService.GetState(this, state => { HLogger.Trace(state, PFLogSource.Wearable); });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseAccess()
		{
			try
			{
				// The store is disposed and then set to null before the source state is cleared,
				// so HealthStore is null after a successful close.
				if (HealthStore != null)
					HealthStore.Dispose();
				HealthStore = null;

				var helperService = TrackApplication.WearablesHelperService;
				helperService.ClearSourceState(this);
			}
			catch (Exception ex)
			{
				// The exception is logged rather than rethrown, so failures in disposing or
				// clearing do not reach the caller.
				HLogger.Error(ex, $"{NameKey} source error", PFLogSource.Wearable);
			}
		}

		#region IWearableSource

		event EventHandler<WearableSourceState> IWearableSource.OnStateChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { }
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IWearableSource.AdjustState(WearableSourceState state)
		{
		}

		#endregion

		#region Private helpers

		private HKHealthStore HealthStore;

		#endregion
	}
}
