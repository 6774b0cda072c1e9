using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Core.Services;


namespace LORVINOR.Forms
{
	/// <summary>
	/// The link type is UpgradePerk, gated by the home perks flag.
	/// </summary>
	public class HomePerksLinkHandler : FFLinkHandler
	{
		public readonly IPerksService _homePerksHelperService;

		public HomePerksLinkHandler()
		{
		}

		/// <summary>
		/// A handler of a perk's own link, which the perks service opens.
		/// </summary>
		protected HomePerksLinkHandler(IPerksService homePerksHelperService) => _homePerksHelperService = homePerksHelperService;

		public override bool Flag { [MethodImpl(MethodImplOptions.NoInlining)] get => FeatureAvailability.IsHomePerksEnabled(); }
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.UpgradePerk; }
	}
}
