/*
 * Builds the membership plans list from the app configuration, keeping only plans whose type is
 * enabled. A plan gets renewal offer info when one exists for its type. The section is visible
 * only while at least one plan is visible.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using FFImageLoading;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Forms.Helpers;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXMembershipPlansSectionViewModel : ViewModelBase, IHomeSection
    {
        private readonly IAppConfiguration _appConfiguration;
        public ObservableCollection<MembershipPlanViewModel> MembershipPlans { get; } = new();
        public bool IsVisible => MembershipPlans.Any(x => x.IsVisible);
        public ICommand ShowAllCommand { get; }
        public ICommand ShowSelectedCommand { get; }

        public override string TrackingScreenName => Constant.TrackingScreenHome;

        private void InitMembershipPlans()
        {
            // The list is cleared before it is refilled, so repeated refreshes do not duplicate
            // plans.
            MembershipPlans.Clear();

            var planOffersInfo = ModuleManager.Resolve<IPlanOffersUtils>().GetPlanOffersInfoFromData();
            // Plans with no renewal offer entry for their type are passed null.
            MembershipPlans.AddRange(
                _appConfiguration.MembershipPlans.Items
                    .Where(plan => FeatureAvailability.MembershipPlanEnabled(plan.MembershipType))
                    .Select(plan => new MembershipPlanViewModel(ShowSelectedHandler, plan,
                        planOffersInfo.RenewalPlanOfferInfo.ContainsKey(plan.MembershipType)
                            ? planOffersInfo.RenewalPlanOfferInfo[plan.MembershipType]
                            : null)));

            OnPropertyChanged(nameof(MembershipPlans));
        }

        /// <summary>
        /// The analytics name is lowercased with spaces removed. Example: "Plan One" gives
        /// "planone_membership" and "planone". Being async void, this handler returns to the caller
        /// once navigation starts.
        /// </summary>
        private async void ShowSelectedHandler(MembershipType selectedPlan)
        {
            SendButtonClickDataAppProperties(selectedPlan.GetAnalyticsPageName()
                .ToLowerInvariant().Replace( " ", string.Empty)+"_membership", selectedPlan.GetAnalyticsPageName()
                .ToLowerInvariant().Replace( " ", string.Empty));

            await NavigationService.ChangePageFlow(() => NavigationService.GoToSelectedMembershipPlan());
        }

        public void RefreshData()
        {
            InitMembershipPlans();
        }

        
    }
}
