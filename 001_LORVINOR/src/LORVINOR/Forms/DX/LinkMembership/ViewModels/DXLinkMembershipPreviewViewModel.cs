/*
 * View model for the link-membership preview screen. Continue goes to the link-success screen.
 * Join club first checks whether sign-up is enabled: if it is not, an alert appears and no
 * navigation happens. The state machine is resolved from the dependency container when the view
 * model is created, while feature availability comes from the constructor.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.ReusableObjects;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LORVINOR.Forms.DX.LinkMembership.ViewModels
{
    public class DXLinkMembershipPreviewViewModel : ViewModelBase
    {
        private readonly IFeatureAvailability _featureAvailability;
        private readonly IStateMachine stateMachine = BradeNor.DependencyContainer.Resolve<IStateMachine>();
        public ICommand ContinueCommand { get; }
        public ICommand JoinClubCommand { get; }
        public DXLinkMembershipPreviewViewModel(IFeatureAvailability featureAvailability)
        {
            _featureAvailability = featureAvailability;
            ContinueCommand = new AsyncCommand(ContinueCommandExecuteAsync);
            JoinClubCommand = new AsyncCommand(JoinClubCommandExecuteAsync);
        }
        private async Task ContinueCommandExecuteAsync()
        {
            await stateMachine.GoToLinkMembershipSuccessAsync();
        }
        private async Task JoinClubCommandExecuteAsync()
        {
            // The check runs on every tap, so a change in sign-up status takes effect without
            // rebuilding the view model.
            if (!_featureAvailability.GetSignUpStatus().Enabled)
            {
                await MessageDialogService.ShowAlertAsync("This feature is not yet available");
                return;
            }
            await stateMachine.GoToJoinClubFormAsync();
        }
    }
}
