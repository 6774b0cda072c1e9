using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Core.Extensions;
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor
{
    /// <summary>
    /// Page teardown helpers.
    /// </summary>
    public static class PageExtensions
    {
        /// <summary>
        /// Clean up all the page and subviews resources
        /// </summary>
        public static void CleanupPage(this Page page)
        {
            // A null page is ignored.
            if (page is null) return;
            ExceptionHandler.TryCatch(() =>
            {
                // Clean the binding context
                page.BindingContext = null;

                // Non-PFBasePage pages only have their own binding context cleared.
                var basePage = page as PFBasePage;

                // Clean descendants views (in the main layout or other views)
                if (basePage?.MainLayout is ContainerView containerView)
                {
                    // Cleanup all the subviews registered
                    containerView.CleanupSubviews();
                }
                else if (basePage?.BodyContainer is Element body)
                {
                    // Get all the descendant elements
                    var descendants = body.GetVisualTreeDescendants().OfType<Element>();
                    // Every descendant has its binding context cleared, and container views also
                    // drop their subviews.
                    descendants.ForEach(element =>
                    {
                        // Check if descendant has BindingContext and clean it for be able to release it
                        if (element.BindingContext is object)
                        {
                            // Clearing the binding context breaks references from the view back to
                            // its data.
                            element.BindingContext = null;
                        }
                        if (element is ContainerView view)
                        {
                            view.CleanupSubviews();
                        }
                    });
                }
            });
        }
    }
}
