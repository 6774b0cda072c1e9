/*
 * Records an exception's details in Crashlytics as custom keys. These are its type, its ToString
 * text with message and stack trace, and the app logger's current properties. Key building is
 * guarded so that a failure there goes to debug output, and keys collected before the failure are
 * still set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Firebase.Crashlytics;
using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.Crashlytics.Firebase;
using LORVINOR.Models.AppLogging;

namespace LORVINOR.iOS.Services.Firebase;

public class FirebaseCrashlyticsProviderIOS : FirebaseCrashlyticsProvider
{
	protected override void PlatformSetUserId(string userId)
	{
		Crashlytics.SharedInstance.SetUserId(userId);
	}

	protected override void PlatformTrackError(Exception ex, bool isFatal = false)
	{
		Crashlytics sharedInstance = Crashlytics.SharedInstance;
		// Filled inside the try. If enrichment throws partway through, the keys already added are
		// still sent below.
		NSMutableDictionary customKeys = new NSMutableDictionary();
		try
		{
			AnalyticsProperties analyticsProperties = (AnalyticsProperties)new AnalyticsProperties().AddNonEmpty(AnalyticsCodes.Type, ex.GetType()).AddNonEmpty(AnalyticsCodes.StackTrace, ex.ToString())
				.Enrich(from x in AppLogger.Instance.GetKeyValuePairFromProperties(AppLogger.Instance.Properties)
					select new KeyValuePair<string, object>(x.Key, x.Value));
			foreach (KeyValuePair<string, object> item in analyticsProperties)
			{
				// Entries with a null value are left out of the custom keys.
				if (item.Value != null)
				{
					customKeys.Add(new NSString(item.Key), NSObject.FromObject(item.Value));
				}
			}
		}
		catch (Exception enrichException)
		{
			// A failure while building keys is written only to debug output and does not propagate
			// from here.
			Debug.WriteLine(enrichException);
		}
		// Skips the Crashlytics call when no key was collected.
		if (customKeys.Count > 0)
		{
			sharedInstance.SetCustomKeysAndValues(customKeys);
		}
	}
}
