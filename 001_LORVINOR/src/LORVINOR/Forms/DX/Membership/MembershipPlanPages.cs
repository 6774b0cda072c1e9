using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Membership
{
    /// <summary>
    /// The kinds of plan whose details a plans page opens.
    /// </summary>
    public static class MembershipPlanType
    {
        public const string Black = "Black";
        public const string Classic = "Classic";
        public const string Promo = "Promo";
    }

    /// <summary>
    /// The benefits of the plans, one tab per tier.
    /// </summary>
    public class DXBenefitDetailFilterSheet : ContentPage
    {
        public DXBenefitDetailFilterSheet(IAppConfiguration appConfiguration, int tabInitiallySelected = 0)
        {
            Title = tabInitiallySelected == 0 ? MembershipPlanType.Black : MembershipPlanType.Classic;
        }
    }
}

namespace LORVINOR.Forms
{
    /// <summary>
    /// A page of the member site, such as its questions, shown in the app.
    /// </summary>
    public class PolicyPage : ContentPage
    {
        public enum PolicyOption
        {
            FAQ,
            PreparatoryForMybership
        }

        public PolicyPage(Uri uri, PolicyOption option)
        {
            Title = option.ToString();
            Content = new WebView { Source = uri };
        }

        /// <summary>
        /// The navigation page the policy shows in, once it is in one.
        /// </summary>
        public NavigationPage NavigationPage => Parent as NavigationPage;
    }

    public static class MembershipPageNavigation
    {
        /// <summary>
        /// Pushes the page and records that it was viewed.
        /// </summary>
        public static Task PushAsync(this INavigation navigation, Page page, string viewedEvent)
        {
            PFAnalytics.TrackEvent(viewedEvent);
            return navigation.PushAsync(page);
        }

        /// <summary>
        /// Shows the page modally and records that it was viewed.
        /// </summary>
        public static Task PushModalAsync(this INavigation navigation, Page page, string viewedEvent)
        {
            PFAnalytics.TrackEvent(viewedEvent);
            return navigation.PushModalAsync(page);
        }

        /// <summary>
        /// Shows the navigation bar of the page.
        /// </summary>
        public static Task HandleToolbar(this NavigationPage navigationPage)
        {
            NavigationPage.SetHasNavigationBar(navigationPage.CurrentPage, true);
            return Task.CompletedTask;
        }
    }
}
