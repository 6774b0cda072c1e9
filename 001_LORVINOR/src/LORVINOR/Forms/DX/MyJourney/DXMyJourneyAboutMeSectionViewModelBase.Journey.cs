using LORVINOR.Core;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyAboutMeSectionViewModelBase
    {
        protected readonly IUserManager _userManager = MauiProgram.Services.GetRequiredService<IUserManager>();

        /// <summary>
        /// Loads the section as its page's appearing does.
        /// </summary>
        public Task InitView()
        {
            PageAppearing();
            return Task.CompletedTask;
        }
    }
}
