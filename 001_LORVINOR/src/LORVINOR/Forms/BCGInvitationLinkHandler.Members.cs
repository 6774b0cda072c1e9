/*
 * Fills the handler's user manager and Black Card guest manager from the app's service provider.
 * GetRequiredService throws if either is not registered, so the provider must be built first.
 */
using LORVINOR.Core;
using BradeNor;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
	public partial class BCGInvitationLinkHandler
	{
		public BCGInvitationLinkHandler()
		{
			_userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
			_bcgManager = MauiProgram.Services.GetRequiredService<IBlackCardGuestManager>();
		}
	}
}
