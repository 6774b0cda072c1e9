using LORVINOR.AB.Tests;
using LORVINOR.Core;
using LORVINOR.Core.Salesforce;
using LORVINOR.Forms.Family;
using LORVINOR.Forms.Home;
using LORVINOR.Forms.Plaid;
using LORVINOR.Utilities;
using LORVINOR.Utilities.Extensions;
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
    }
}
