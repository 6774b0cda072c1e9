/*
 * Resolves the user, configuration, auth and payment configuration services from
 * DependencyContainer and binds ShareCommand to ShareContent.
 */
using LORVINOR.Core;

namespace BradeNor.Debug.WebJoinFlow.ViewModels;

public partial class WebJoinFlowDebugViewModel
{
    public WebJoinFlowDebugViewModel()
    {
        _userManager = DependencyContainer.Resolve<IUserManager>();
        _appConfiguration = DependencyContainer.Resolve<IAppConfiguration>();
        _authService = DependencyContainer.Resolve<IAuthService>();
        _stripeConfigManager = DependencyContainer.Resolve<IStripeConfigManager>();
        ShareCommand = new Command(ShareContent);
    }
}
