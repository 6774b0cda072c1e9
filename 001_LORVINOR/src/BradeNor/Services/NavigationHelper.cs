using LORVINOR.Forms;

namespace BradeNor.Services
{
    public static class NavigationHelper
    {
        /// <summary>
        /// Opens the member's billing (their billing info and balance), over the home when the pages over it are
        /// cleared first; with an attention icon its title says it needs the member's attention. True once it shows.
        /// </summary>
        public static Task<bool> GoToBillingTab(bool clearRoot, bool animated, bool withAttentionIcon) =>
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                var navigation = Shell.Current.Navigation;
                if (clearRoot)
                    await navigation.PopToRootAsync(false);
                var page = new BradeNor.BillingInfo.Views.BillingInfoAndBalancePage();
                if (withAttentionIcon)
                    page.Title = $"⚠ {page.Title}";
                await navigation.PushAsync(page, animated);
                return true;
            });
    }
}
