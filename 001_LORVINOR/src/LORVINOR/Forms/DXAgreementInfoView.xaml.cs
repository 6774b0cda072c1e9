/*
 * Hooks the agreement view model's action to open the membership terms URL in an in-app browser.
 * The static handlers copy values into the view model: employee visibility is inverted, and link
 * anchors are stripped from the restricted texts.
 */
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms
{
    public partial class DXAgreementInfoView : DXTitledStackView
    {
        public DXAgreementInfoView()
        {
            InitializeComponent();

            DXAgreementInfoViewModel.Action = Action;
            static async void Action(Action _) => await DependencyService.Get<IInAppBrowserService>().OpenUrlInApp(ServerURLS.MembershipTermsAndConditionsUrl);
        }
        private static void OnIsPastOrFutureEmployee(DXAgreementInfoViewModel vm, bool value)
        {
            vm.IsPastOrFutureEmployeeIsVisible = value == false;
        }

        private static void OnPastOrFutureEmployeeRestrictedText(DXAgreementInfoViewModel vm, string value)
        {
            // Each anchor is replaced by its inner text, so Read <a href="...">terms</a> becomes
            // Read terms. Blank or null input is passed through unchanged.
            vm.WasOrFutureEmployeeText = !string.IsNullOrWhiteSpace(value) ? Regex.Replace(value, @"<a[^>]*?href="".*?"".*?>(.*?)<\/a>",@"$1") : value;
        }

        private static void OnRestrictedMemberText(DXAgreementInfoViewModel vm, string value)
        {
            vm.ExistingMemberText = !string.IsNullOrWhiteSpace(value) ? Regex.Replace(value, @"<a[^>]*?href="".*?"".*?>(.*?)<\/a>",@"$1") : value;
        }
    }
}
