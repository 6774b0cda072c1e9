/*
 * Implements the analytics provider's iOS platform hooks with Firebase Analytics calls. These
 * cover events with translated names and parameters, the user id, user properties and a single
 * default parameter.
 */
using System.Collections.Generic;
using System.Linq;
using Firebase.Analytics;
using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.AnalyticsService;
using LORVINOR.Core.AnalyticsService.Firebase;

namespace LORVINOR.iOS.Services.Firebase;

public class FirebaseAnalyticsProviderIOS : FirebaseAnalyticsProvider
{
	public override bool EnableFirebasePerformanceMonitoring
	{
		set
		{
		}
	}

	protected override void PlatformTrackEvent(string eventKey, AnalyticsProperties properties)
	{
		// The logged event name is the translated identifier, not eventKey as passed in.
		var (identifier, values) = GetTranslatedPropertyInformation(properties);
		NSDictionary parameters = null;
		// With no values, parameters stays null and the event is logged without any parameters.
		if (values.Count > 0)
		{
			object[] parameterValues = values.Values.ToArray();
			// Values and keys are paired by position in the two arrays.
			parameters = NSDictionary.FromObjectsAndKeys(parameterValues, values.Keys.ToArray());
		}
		Analytics.LogEvent(identifier, parameters);
	}

	protected override void PlatformSetUserId(string userId)
	{
		Analytics.SetUserId(userId);
	}

	protected override void PlatformSetDefaultEventParameter(string key, string value)
	{
		// FromObjectAndKey takes the value first and the key second.
		Analytics.SetDefaultEventParameters(NSDictionary.FromObjectAndKey(NSObject.FromObject(value), NSObject.FromObject(key)));
	}

	protected override void PlatformSetUserProperty(string key, string value)
	{
		// Firebase's SetUserProperty takes the value first and the name second, the reverse of
		// this method's parameters.
		Analytics.SetUserProperty(value, key);
	}

	protected override void PlatformSetDefaultEventParameters(Dictionary<string, string> properties)
	{
	}

	protected override void PlatformResetAnalyticsData()
	{
	}
}
