/*
 * Reports whether the logged-in user may refer a friend or earn a free month, by combining the
 * login state with feature flags.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ReferFriend;

public class ReferAFriendCheckerService : IReferAFriendCheckerService
{
    private readonly IUserManager _userManager;
    private readonly IFeatureAvailability _featureAvailability;

    public ReferAFriendCheckerService(
        IUserManager userManager,
        IFeatureAvailability featureAvailability)
    {
        _userManager = userManager;
        _featureAvailability = featureAvailability;
    }

    /// <summary>
    /// Unlike the free-month check, this also needs DXApp.ReferFriend to be set.
    /// </summary>
    public bool CanReferFriend => _userManager.IsLoggedIn && _featureAvailability.EnableReferFriend && DXApp.ReferFriend != null;
    public bool CanEarnFreeMonth =>  _userManager.IsLoggedIn && _featureAvailability.EnableEarnFreeMonth;
}
