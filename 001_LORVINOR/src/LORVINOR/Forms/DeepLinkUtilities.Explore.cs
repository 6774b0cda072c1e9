using LORVINOR.Forms.DX.ExplorePF.ViewModels;
using LORVINOR.Forms.DX.ExplorePF.Views;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
    public static partial class DeepLinkUtilities
    {
        /// <summary>
        /// Opens the explore page over the current page.
        /// </summary>
        public static Task ShowHomeXExploreDeepLink(Uri uri, bool animated) =>
            Shell.Current.Navigation.PushAsync(new DXExplorePfPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<DXExplorePFViewModel>(MauiProgram.Services)
            }, animated);
    }
}
