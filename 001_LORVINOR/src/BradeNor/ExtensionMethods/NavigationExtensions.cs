/*
 * Extension on INavigation that resolves SupportViewModel from the service locator and pushes a
 * SupportView built with it, animated unless told otherwise.
 */
using LORVINOR.Features.Support.ViewModels;
using LORVINOR.Features.Support.Views;
using LORVINOR.Core;

namespace BradeNor.ExtensionMethods
{
    public static class NavigationExtensions
    {
        public static async Task PushToSupport(
            this INavigation navigation,
            bool animated = true)
        {
            var viewModel = ServiceLocator.Current.GetService<SupportViewModel>();
            await navigation.PushAsync(new SupportView(viewModel), animated);
        }
    }
}
