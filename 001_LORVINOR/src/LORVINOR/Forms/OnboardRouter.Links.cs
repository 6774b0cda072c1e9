using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public partial interface IOnboardRouter
    {
        /// <summary>
        /// Opens the club finder for the visitor to choose their club.
        /// </summary>
        Task StartFindAClub(INavigationService navigationService, IUserManager userManager);
    }

    public partial class OnboardRouter
    {
        public Task StartFindAClub(INavigationService navigationService, IUserManager userManager) =>
            navigationService.PushOnCurrent(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub));
    }
}
