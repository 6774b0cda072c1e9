/*
 * Routes incoming links to navigation: Salesforce push payloads and links become LinkIntent
 * objects, purchase-style intents go to the deferred pipeline by URL, and the rest go to native
 * navigation through the Branch helpers. The push path reads a fixed set of payload keys, fires
 * the marketing-cloud tracking action first, then prefers a direct deep link over URL data, which
 * may open either a web URL or an alternate fallback URL in the browser. Failures in push handling
 * are caught and only logged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BranchSDK;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.Upgrade;
using static LORVINOR.Forms.DynamicStaticCaptureFlowHandler;
using BradeNor.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Core.Models;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
	public static partial class DeepLinkUtilities
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void ProcessLinkIntent(LinkIntent linkIntent)
		{
			PFLog.Info($"[DeepLinkUtilities] Processing Link - Type:{linkIntent.Type}");

			// These six intent kinds never reach native navigation; only their URL is deferred.
			if (linkIntent.IsPerkUptradeIntent
				|| linkIntent.IsPurchaseIntent
				|| linkIntent.IsConvertIntent
				|| linkIntent.IsUpgradeIntent
				|| linkIntent.IsRenewalIntent
				|| linkIntent.IsRedirectEDXIntent)
			{
				//app either processing this url or not, so ignore
				DeferredLinkPipeline.SendToDeferredLinkPipleline(linkIntent.Url);
				return;
			}

			BranchHelpers.ProcessLinkIntentForNativeNavigation(linkIntent);
		}

		#region Control

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ProcessSalesforcePushNotificationNavigation(IDictionary<string, object> pushData)
		{
			try
			{
				if (pushData != null)
				{
					//grab links
					var hasDeepLink = pushData.TryGetValue("dm", out var dm);
					// URL data counts only when "urls" holds a non-empty Dictionary<string,
					// object>, which is what makes the cast further down hold.
					var hasUrlData = pushData.TryGetValue("urls", out var urlValue) && urlValue is Dictionary<string, object> urls && urls.Count > 0;

					//tracking - salesforce requires calling the launch tracking so they know the user clicked on the push
					var hasEtc = pushData.TryGetValue("externalTrackingCode", out var etcData);
					// The tracking action runs whenever a non-blank code is present, before and
					// regardless of which link branch is taken.
					if (hasEtc
						&& etcData is string etc 
						&& !etc.IsNullOrWhiteSpace())
					{
						CaptureFlowHandler.MarketingCloudSDK_ExecuteAction("cloudpage", etc);
					}

					//display link
					var hasAlertData = pushData.TryGetValue("aps", out var alertValue) && alertValue is Dictionary<string, object> alert && alert.Count > 0;
					PFLog.Debug($"[DeepLinkUtilities] DM data found:{hasDeepLink}");
					PFLog.Debug($"[DeepLinkUtilities] urls data found:{hasUrlData}");
					PFLog.Debug($"[DeepLinkUtilities] external tracking code found:{hasEtc}");
					PFLog.Debug($"[DeepLinkUtilities] Alert data found:{hasAlertData}");

					// A "dm" deep link takes priority; the URL data is looked at only when there
					// is none.
					if (hasDeepLink && dm != null)
					{
						PFLog.Debug($"[DeepLinkUtilities] Processing - Link:{dm}");
						ProcessSalesforceLinkNavigation(dm.ToString());
					}
					else if (hasUrlData && urlValue != null)
					{
						var urlData = (Dictionary<string, object>)urlValue;
						// Only a boxed bool counts: a missing key or a string such as "true" both
						// give false.
						var webFallback = urlData.TryGetValue("webFallback", out var webFallbackVal)
							? webFallbackVal as bool? ?? false
							: false;


						if (!webFallback)
						{
							PFLog.Debug($"[DeepLinkUtilities] urls data found and no webfallback turned on");

							var url = urlData.TryGetValue("web", out var webVal)
									 ? webVal as string
									 : null;

							PFLog.Debug($"[DeepLinkUtilities] web: {url}");

							if (!string.IsNullOrWhiteSpace(url))
								DeferredLinkPipeline.OpenUrlInBrowser(url);
						}
						else
						{
							PFLog.Debug($"[DeepLinkUtilities] alert data found and webfallback turned on");
							var title = "";
							// The title comes from aps.title and stays empty when that is missing
							// or blank.
							if (hasAlertData && alertValue is Dictionary<string, object>)
							{
								var alertData = (Dictionary<string, object>)alertValue;
								var alertTitle = alertData.TryGetValue("title", out var titleVal)
									 ? titleVal as string
									 : null;
								if (!string.IsNullOrWhiteSpace(alertTitle))
									title = alertTitle;
							}

							var alt = urlData.TryGetValue("alt", out var altVal)
								? altVal as string
								: null;

							PFLog.Debug($"[DeepLinkUtilities] alert title: {title}");
							PFLog.Debug($"[DeepLinkUtilities] alt: {alt}");
							// E.g. alt "page?id=7" with title "Sale" opens
							// "page?id=7&signpost=Sale"; with no title the alt URL opens
							// unchanged, and a blank alt opens nothing.
							if (!string.IsNullOrWhiteSpace(alt))
							{
								if (!string.IsNullOrWhiteSpace(title))
									alt += $"&signpost={title}";
								DeferredLinkPipeline.OpenUrlInBrowser(alt);
							}
						}


					}
					else
					{
						PFLog.Debug($"[DeepLinkUtilities] Processing - No recognized Link found");
					}
				}
				else
				{
					PFLog.Debug($"[DeepLinkUtilities] Processing - No Push Data found");
				}
			}
			catch (Exception ex)
			{
				PFLog.Debug(message: $"[DeepLinkUtilities] ProcessSalesforcePushNotificationNavigation - Failed to process pushData", exception: ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ProcessSalesforceLinkNavigation(string url)
		{
			if (!string.IsNullOrWhiteSpace(url))
			{
				// Wraps the URL as a Salesforce-typed intent and runs the routing above on the
				// main thread; blank input is only logged.
				var linkIntent = new LinkIntent(url, IntentTypes.Salesforce, true);
				PFLog.Debug($"[DeepLinkUtilities] Salesforce Processing Link - Type:{linkIntent.Type}, IsNative:{linkIntent.IsVelleNiaScheme}");
				FuncExtensions.PlatformInvokeOnMainThread(() => ProcessLinkIntent(linkIntent));
			}
			else
			{
				PFLog.Debug($"[DeepLinkUtilities] Salesforce Processing - No Link");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		async static void TrackUrl(string url, IntentTypes? intentType = null)
		{
			PFLog.Debug($"DeepLinkUtilities - TrackingUrl:{url}");
			await PFTrackingService.TrackUrlForTracking(url);
		}
		#endregion
	}
}
