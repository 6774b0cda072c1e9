using BradeNor.Features.BookASession.Views;
using LORVINOR.Core;

namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    /// <summary>
    /// The member's club and its classes are read before the classes page lists them.
    /// </summary>
    public class OpenBookASessionItemHandler : OpenPageItemHandler
    {
        private readonly IUserManager _userManager;

        public OpenBookASessionItemHandler(INavigationService navigationService, IUserManager userManager)
            : base(navigationService, () => new BookASessionPage())
        {
            _userManager = userManager;
        }

        public override async Task Execute()
        {
            await _userManager.RefreshCurrentClub();
            await base.Execute();
        }
    }
}
