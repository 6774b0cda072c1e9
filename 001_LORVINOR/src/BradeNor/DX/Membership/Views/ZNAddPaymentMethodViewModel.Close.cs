namespace BradeNor.DX.Membership.Views;

public partial class ZNAddPaymentMethodViewModel
{
    /// <summary>
    /// Closes the sheet the payment page shows in, then lets its opener refresh.
    /// </summary>
    private async Task CloseAddPaymentView()
    {
        var navigation = Microsoft.Maui.Controls.Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
        if (navigation?.ModalStack.Count > 0)
            await navigation.PopModalAsync();
        if (_updateCallback is not null)
            await _updateCallback();
    }
}
