using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// Opens what a widget in the app's content links to, as a link the app opens.
    /// </summary>
    public static class DXNavigationHelper
    {
        public static void NavigateToPageFromWidget(string selection) =>
            BradeNor.DependencyContainer.Resolve<IDeeplinkService>().OpenFromString(selection);
    }
}
