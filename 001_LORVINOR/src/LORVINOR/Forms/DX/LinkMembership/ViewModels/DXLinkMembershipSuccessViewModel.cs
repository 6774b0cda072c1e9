/*
 * View model for the screen shown after a membership is linked. The header text comes from a
 * string resource. Explore-app reads the current app state and sends the user to the authorized
 * area for paid, trial or business states, and to the unauthorized area for any other state.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.ReusableObjects;

namespace LORVINOR.Forms.DX.LinkMembership.ViewModels
{
    public class DXLinkMembershipSuccessViewModel : ViewModelBase
    {
        private readonly IStateMachine _stateMachine;

        private string header;
        public string Header { get => header; set => SetProperty(ref header, value); }

        public ICommand ExploreAppCommand { get; }
        public DXLinkMembershipSuccessViewModel(IStateMachine stateMachine)
        {
            _stateMachine = stateMachine;
            // If the resource key is not found, the header ends up null.
            Header = BradeNor.Resources.Strings.ResourceManager.GetString("LinkMembershipSuccess_Header");
            ExploreAppCommand = new AsyncCommand(ExploreAppCommandExecuteAsync);
        }

        private async Task ExploreAppCommandExecuteAsync()
        {
            // The state is read from the StateMachine singleton, while navigation goes through the
            // injected state machine.
            var appState = await StateMachine.Instance.GetAppState();
            // Only PAF, TrialBA, TrialPAF and BusinessAccount count as authorized; any other
            // state, such as None, goes to the unauthorized flow. Neither navigation call is
            // awaited.
            if (appState is AppState.PAF or AppState.TrialBA or AppState.TrialPAF or AppState.BusinessAccount)
                _stateMachine.GoToAuthorizedAsync();
            else
                _stateMachine.GoToUnauthorizedAsync();
        }
    }
}
