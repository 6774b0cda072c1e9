using LORVINOR.Core;
using LORVINOR.Core.Models;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial interface IOnboardRouter
    {
        /// <summary>
        /// Where the visitor's onboarding stands: the flow they prefer and the region they register in.
        /// </summary>
        OnboardContext OnboardContext { get; }

        /// <summary>
        /// The visitor buys the membership themselves: they find the club to join.
        /// </summary>
        Task RouteToPremiumPurchase();

        /// <summary>
        /// The visitor joins at the club they are in, with its staff.
        /// </summary>
        Task RouteToPremiumPurchaseAssistedFullFlow();

        /// <summary>
        /// The visitor asks the club's sales associate to contact them: the club support form.
        /// </summary>
        Task RouteToPremiumPurchaseAssistedLeadsOnly();

        /// <summary>
        /// The app-only membership: its upgrade offer.
        /// </summary>
        Task RouteToDigitalMembership();
    }

    /// <summary>
    /// The visitor's onboarding: the flow they prefer and the region they register in.
    /// </summary>
    public record OnboardContext(OnboardFlow PreferredOnboard, SupportedCountry? UserRegistrationRegion);

    public partial class OnboardRouter
    {
        public OnboardContext OnboardContext => new(_preferredOnboard, _userRegistrationRegion);

        public Task RouteToPremiumPurchase() =>
            StartFindAClub(DependencyContainer.Resolve<INavigationService>(), DependencyContainer.Resolve<IUserManager>());

        public Task RouteToPremiumPurchaseAssistedFullFlow() =>
            Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.SelectCurrentClub));

        public async Task RouteToPremiumPurchaseAssistedLeadsOnly()
        {
            if (DependencyContainer.Resolve<ContentPagesService>().GetPageBy(BradeNor.Resources.Links.ClubSupportFormKey)?.Url is { } url)
                await Launcher.OpenAsync(url);
        }

        public Task RouteToDigitalMembership() =>
            DependencyContainer.Resolve<Upgrade.IMembershipUpgradeHandler>().TryToUpgradeAsync("digital_membership");
    }
}
