/*
 * Pushes a page modally on the current Shell's navigation.
 */
namespace LORVINOR.Forms;

public partial class NavigationService
{
    public Task PushModalAsync(Page page) => Shell.Current.Navigation.PushModalAsync(page);
}
