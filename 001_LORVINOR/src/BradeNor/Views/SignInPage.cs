using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.Views;

/// <summary>
/// The sign-in that a club tour link asks for: the link waits until the member has signed in, then runs again; a
/// member who is signed in goes on to the tour.
/// </summary>
public class SignInPage : LORVINOR.Forms.DX.FormsLogin
{
    public SignInPage(string url)
    {
        if (!IsLoggedIn)
            DeferredLinkPipeline.SendToDeferredLinkPipleline(new LinkIntent(url, DeeplinkService.TypeOf(new Uri(url).AbsolutePath), false));
        else
            new ScheduleATourViewModel().GetScheduleClubTourAction()?.Invoke(url);
    }

    static bool IsLoggedIn => MauiProgram.Services.GetRequiredService<IUserManager>().IsLoggedIn;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (IsLoggedIn)
            Shell.Current.Navigation.PopAsync();
    }
}
