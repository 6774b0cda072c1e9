using LORVINOR.Core.Services.Upgrade;

namespace BradeNor;

/// <summary>
/// The member backend's services that view models reach through their common services.
/// </summary>
public class PFServices
{
    public IUpgradeService Upgrade => DependencyContainer.Resolve<IUpgradeService>();
}
