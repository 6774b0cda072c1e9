/*
 * Backs a bottom popup offering two ways on: linking an existing membership or finding a club.
 * Both commands first await the close delegate the caller passes, then continue. One opens the
 * link-membership check popup on the given page; the other asks the state machine for the
 * join-club form.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.LinkMembership.Views;
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    public class LinkMembershipBottomPopupViewModel : ViewModelBase
    {
        private readonly IFeatureAvailability _featureAvailability;
        private readonly INativeUIService _nativeUiService;
        
        public INativeUIService NativeUiService { get; }

        /// <summary>
        /// Continuing closes this popup and goes on to link the membership over the page.
        /// </summary>
        public LinkMembershipBottomPopupViewModel(ContentPageBase page, INativeUIService nativeUiService, IFeatureAvailability featureAvailability, Func<Task> close)
        {
            _featureAvailability = featureAvailability;
            _nativeUiService = NativeUiService = nativeUiService;
            // Closing first means the next popup opens on the page itself rather than on top of
            // this one.
            ContinueCommand = new AsyncRelayCommand(async () =>
            {
                await close();
                await page.ShowPopupAsync(new DXLinkMembershipCheckPopup());
            });
            FindAClubCommand = new AsyncRelayCommand(async () =>
            {
                await close();
                await DependencyContainer.Resolve<IStateMachine>().GoToJoinClubFormAsync();
            });
        }

        public ICommand ContinueCommand { get; }

        public ICommand FindAClubCommand { get; }
    }
}
