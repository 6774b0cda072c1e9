/*
 * Serves the InboxMessages intent type and leaves all link handling to the base class.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using BradeNor.Extensions;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
	public class InboxMessagesLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.InboxMessages; }
	}
}
