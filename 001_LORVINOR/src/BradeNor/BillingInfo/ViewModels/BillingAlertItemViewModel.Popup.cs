using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.BillingInfo.ViewModels;

public partial class BillingAlertItemViewModel
{
    /// <summary>
    /// An alert that, tapped, is shown by the renderer; the prepaid (LPM) popup may ride on it.
    /// </summary>
    public BillingAlertItemViewModel(BillingAlert alertType, bool displayLpmPopup, Action<BillingAlertItemViewModel> render)
    {
        _alert = alertType;
        _isError = alertType != BillingAlert.NoAlert && alertType != BillingAlert.DraftPending;
        _title = alertType.GetMessage(null);
        DisplayLpmPopup = displayLpmPopup;
        _onTap = new RelayCommand(() => render(this));
    }

    public bool DisplayLpmPopup { get; }
}
