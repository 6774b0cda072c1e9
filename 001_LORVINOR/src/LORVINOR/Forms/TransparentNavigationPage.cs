/*
 * Navigation page that sets its background color and, after each pop, signals the popped page that
 * its view is initialized. Initialize attaches the Popped handler and Cleanup detaches it.
 */
using BradeNor;
using BradeNor.Services;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class TransparentNavigationPage : NavigationPage, ICleanupable, IFlowController
{
    public double NavigationBarHeight { set { } }

    private void OnPopped(object sender, NavigationEventArgs e)
    {
        // A pop without a page sends nothing.
        if (e.Page != null)
        {
            e.Page.SendViewInitialized();
        }
    }

    private void SetBackgroundColor(Color color) => BackgroundColor = color;

    private void Initialize(Color initialBackgroundColor)
    {
        SetBackgroundColor(initialBackgroundColor);

        Popped += OnPopped;
    }

    public void Cleanup()
    {
        // When BindingContext does not implement ICleanupable, the cast yields null and no cleanup
        // is forwarded.
        var viewModelCleanupableInterface = BindingContext as ICleanupable;
        viewModelCleanupableInterface?.Cleanup();

        Popped -= OnPopped;
    }
}
