using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    /// <summary>
    /// Base type for dashboard menu actions; each subclass implements Execute and shares the
    /// injected navigation service.
    /// </summary>
    public abstract class MenuItemHandler
    {
        private readonly INavigationService _navigationService;
        public abstract Task Execute();

        protected MenuItemHandler(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        protected INavigationService NavigationService => _navigationService;

        /// <summary>
        /// Whether the member must be signed in before the item opens.
        /// </summary>
        public virtual bool RequireGuard => false;

        /// <summary>
        /// Opens what the item names; true when the item is handled here.
        /// </summary>
        public async Task<bool> Handle(MenuItemViewModel.LinkAction action)
        {
            await Execute();
            return true;
        }
    }
}
