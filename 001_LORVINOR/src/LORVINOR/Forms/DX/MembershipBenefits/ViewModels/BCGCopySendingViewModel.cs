using LORVINOR.Forms.DX.Utilities.PopupMsg;

namespace LORVINOR.Forms.DX.MembershipBenefits.ViewModels;

/// <summary>
/// Sending the Black Card guests' invitations: the member's choice of how many, as the page is
/// given it.
/// </summary>
public class BCGCopySendingViewModel : ViewModelBase, IQueryAttributable
{
    public BlackCardGuestSelectionModel Selection { get; private set; }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(nameof(BlackCardGuestSelectionModel), out var selection))
            Selection = selection as BlackCardGuestSelectionModel;
        OnPropertyChanged(nameof(Selection));
    }
}
