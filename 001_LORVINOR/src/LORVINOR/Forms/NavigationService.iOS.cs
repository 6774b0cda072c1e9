using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Forms;
using Plugin.Maui.Apptentive;
using UIKit;

namespace LORVINOR.Forms
{
    /// <summary>
    /// iOS navigation service; one class implements the app, LORVINOR and home-page navigation
    /// interfaces, so all three share one instance's state.
    /// </summary>
    public partial class NavigationService : INavigationService, BradeNor.IPFNavigation, BradeNor.IHomePageNavigation
    {
    }
}
