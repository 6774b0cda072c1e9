using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.AccountDeletion.Views;
using BradeNor.Resources;

namespace BradeNor
{
    /// <summary>
    /// The member's home root until the home dashboard is in the build: who is signed in, and signing out.
    /// </summary>
    public class SignedInPage : ContentPage
    {
        readonly Label _member = new();

        public SignedInPage()
        {
            Content = new VerticalStackLayout
            {
                Children =
                {
                    _member,
                    new Button { Text = Strings.LogOut, Command = new AsyncRelayCommand(LogOutAsync) },
                    new Button { Text = Strings.ViewMyKeytag, Command = new AsyncRelayCommand(() => Navigation.PushAsync(new DXKeytagPage())) },
                    new Button { Text = Strings.DayPassSectionTitle, Command = new AsyncRelayCommand(() => Navigation.PushAsync(new LORVINOR.Forms.DX.DayPass.Views.DXDayPassInfoPage())) },
                    new Button { Text = Strings.CheckInHistoryText, Command = new AsyncRelayCommand(() => Navigation.PushAsync(new LORVINOR.Forms.DX.CheckInHistory.Views.DXCheckInHistoryPage())) },
                    new Button { Text = Strings.DeleteAppAccount, Command = new AsyncRelayCommand(() => Navigation.PushModalAsync(new DXYourAppAccountPage())) },
                    new Button { Text = Strings.MyMembershipText, Command = new AsyncRelayCommand(() => Navigation.PushAsync(new LORVINOR.Forms.DXMembershipPage())) },
                    new Button { Text = Strings.PFCutsTitle, Command = new AsyncRelayCommand(() => Navigation.PushAsync(new LORVINOR.Forms.DX.MembershipBenefits.Views.ZNScheduleACutPage { ViewModel = ActivatorUtilities.CreateInstance<LORVINOR.Forms.DX.MembershipBenefits.ViewModels.ZNScheduleACutViewModel>(IPlatformApplication.Current.Services) })) }
                }
            };
        }

        static IUserManager UserManager => DependencyContainer.Resolve<IUserManager>();

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (UserManager.CurrentUserDetails is null)
                await UserManager.RefreshUserDetailsFromServer();
            _member.Text = $"Signed in as {UserManager.CurrentUserDetails?.Email}";
        }

        static async Task LogOutAsync()
        {
            await UserManager.LogOut();
            DependencyContainer.Resolve<IStateMachine>().MoveToState(PFConstants.LandingState);
        }
    }
}
