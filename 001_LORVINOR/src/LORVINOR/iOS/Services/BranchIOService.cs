/*
 * Connects the Branch SDK to the iOS app lifecycle for deep links. Initialize(options) stores the
 * launch options and then runs the base Initialize, and NativeInitialize passes those options to
 * Branch when it runs. After that, opened URLs, continued user activities and remote notifications
 * are forwarded to the Branch instance for BranchIOkey.
 */
using BranchSDK;
using Foundation;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
    public class BranchIOService : BaseBranchIOService, IBranchIOService
    {
        NSDictionary _options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BranchIOService() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(NSDictionary options)
        {
            // Stored before Initialize() so the options are already there when NativeInitialize
            // runs; with null options the parameterless HandleDeepLink is used instead.
            _options = options;
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void NativeInitialize(string branchIOkey)
        {
            // Debug mode is switched on for the instance before any deep link is handled.
            Branch.GetInstance(branchIOkey).SetDebug();

            if (_options != null)
                Branch.GetInstance(branchIOkey).HandleDeepLink(_options);
            else
                Branch.GetInstance(branchIOkey).HandleDeepLink();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ContinueUserActivity(NSUserActivity userActivity)
        {
            // Uses the base class's BranchIOkey, while NativeInitialize gets its key as a
            // parameter.
            Branch.GetInstance(BranchIOkey).ContinueUserActivity(userActivity);
        }

        public bool OpenUrl(NSUrl url) => Branch.GetInstance(BranchIOkey).OpenUrl(url);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReceivedRemoteNotification(NSDictionary userInfo)
        {
            Branch.GetInstance(BranchIOkey).ReceivedRemoteNotification(userInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUserMetadata(string userId, string clientId)
        {
        }
    }
}
