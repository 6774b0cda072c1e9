/*
 * Serves the DxPersonalDetails intent type and relies on the base class for handling.
 */
using LORVINOR.Core;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
	public class DXPersonalDetailsLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.DxPersonalDetails; }
	}
}
