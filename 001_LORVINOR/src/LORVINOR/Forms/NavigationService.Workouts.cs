namespace LORVINOR.Forms;

public partial class NavigationService
{
    public Task PopModalAsync() => MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PopModalAsync());
}
