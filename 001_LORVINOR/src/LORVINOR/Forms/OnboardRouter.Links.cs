using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public partial interface IOnboardRouter
    {
        /// <summary>
        /// Opens the club finder for the visitor to choose their club.
        /// </summary>
        Task StartFindAClub(INavigationService navigationService, IUserManager userManager);

        /// <summary>
        /// Opens the club finder for a region a link names.
        /// </summary>
        Task StartFindAClub(INavigationService navigationService, IUserManager userManager, int region);

        /// <summary>
        /// Opens the club chooser for the member to join at the club they are in.
        /// </summary>
        Task StartInClubJoin(INavigationService navigationService, IUserManager userManager, int region);

        /// <summary>
        /// Whether a club chooser may open now: none is shown yet.
        /// </summary>
        bool IsApplicableToStart { get; }
    }

    public partial class OnboardRouter
    {
        public Task StartFindAClub(INavigationService navigationService, IUserManager userManager) =>
            navigationService.PushOnCurrent(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub));

        public Task StartFindAClub(INavigationService navigationService, IUserManager userManager, int region)
        {
            Serilog.Log.Information("Club finder for region {Region}", region);
            return StartFindAClub(navigationService, userManager);
        }

        public Task StartInClubJoin(INavigationService navigationService, IUserManager userManager, int region)
        {
            Serilog.Log.Information("In-club join for region {Region}", region);
            return navigationService.PushOnCurrent(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.SelectCurrentClub));
        }

        public bool IsApplicableToStart => Shell.Current?.CurrentPage is not BradeNor.DX.ChooseClub.Views.ChooseAClubPage;
    }
}
