/*
 * Abstract handler gated by a feature flag: OnHandleLink reads Flag on each call and sends the
 * link to OnHandleLinkFlagTrue or OnHandleLinkFlagFalse. By default the true branch runs the base
 * handling and the false branch declines the link.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
	public abstract class FFLinkHandler : BaseLinkHandler
	{
		readonly IFeatureAvailability _featureAvailability;
		/// <summary>
		/// Resolved from the MAUI service provider at construction; GetService yields null if the
		/// service isn't registered.
		/// </summary>
		protected FFLinkHandler() => _featureAvailability = MauiProgram.Services.GetService<IFeatureAvailability>();

		public abstract bool Flag { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public abstract override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IFeatureAvailability FeatureAvailability { [MethodImpl(MethodImplOptions.NoInlining)] get => _featureAvailability; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Task<bool> OnHandleLinkFlagTrue(LinkIntent data) => base.OnHandleLink(data);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Task<bool> OnHandleLinkFlagFalse(LinkIntent data) => Task.FromResult(false);

		protected override Task<bool> OnHandleLink(LinkIntent data) => Flag ? OnHandleLinkFlagTrue(data) : OnHandleLinkFlagFalse(data);
	}
}
