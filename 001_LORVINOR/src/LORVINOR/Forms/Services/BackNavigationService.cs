namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// Leaves the page the member sees: a modal page is dismissed, any other goes back.
    /// </summary>
    public class BackNavigationService
    {
        public Task DismissOrBack()
        {
            var navigation = Shell.Current.Navigation;
            return navigation.ModalStack.Count > 0 ? navigation.PopModalAsync() : navigation.PopAsync();
        }
    }
}
