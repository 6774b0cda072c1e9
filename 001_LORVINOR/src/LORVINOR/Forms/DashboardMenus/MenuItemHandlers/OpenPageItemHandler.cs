/*
 * Menu item handler that, on Execute, builds a page from the supplied factory and pushes it
 * through the navigation service's PushOnCurrent.
 */
namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    public class OpenPageItemHandler : MenuItemHandler
    {
        private readonly Func<Page> _createPage;

        public OpenPageItemHandler(INavigationService navigationService, Func<Page> createPage)
            : base(navigationService)
        {
            _createPage = createPage;
        }

        public override async Task Execute()
        {
            // The factory is called on each Execute, not once at construction.
            await NavigationService.PushOnCurrent(_createPage());
        }
    }
}
