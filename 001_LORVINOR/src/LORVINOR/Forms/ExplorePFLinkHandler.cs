/*
 * Handles explore links, chosen by testing the URL itself rather than an intent flag; matching
 * links are shown through DeepLinkUtilities on the main thread and reported as handled, and all
 * others are declined.
 */
using LORVINOR.Core;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Utilities;
using BradeNor.Extensions;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;

namespace LORVINOR.Forms
{
	public class ExplorePFLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.ExplorePF; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (HomeXShared.IsAnExploreAppUri(data.Url))
			{
				MainThread.BeginInvokeOnMainThread(() => DeepLinkUtilities.ShowHomeXExploreDeepLink(data.ToUri(), false));
				return Task.FromResult(true);
			}

			return Task.FromResult(false);
		}
	}
}
