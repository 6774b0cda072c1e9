using LORVINOR.Core;
using LORVINOR.Core.Models;

namespace LORVINOR.Forms.DX.Utilities.PopupMsg;

/// <summary>
/// How many Black Card guests the member may invite, and how many they chose.
/// </summary>
public record BlackCardGuestSelectionModel(int MaxGuests, int SelectedGuests);

/// <summary>
/// Asks the member how many guests to invite (one up to the most they may); Submit hands the
/// choice to whoever showed it.
/// </summary>
public class BlackCardGuestSelectionModalPopup : ContentPage
{
    readonly Picker _guests = new();

    public BlackCardGuestSelectionModalPopup(BlackCardGuestSelectionModel selectionModel)
    {
        _guests.ItemsSource = Enumerable.Range(1, Math.Max(1, selectionModel.MaxGuests)).ToList();
        _guests.SelectedItem = Math.Clamp(selectionModel.SelectedGuests, 1, Math.Max(1, selectionModel.MaxGuests));
        var submit = new Button { Text = BradeNor.Resources.Strings.Continue };
        submit.Clicked += async (_, _) =>
        {
            GuestSelector = selectionModel with { SelectedGuests = (int)_guests.SelectedItem };
            await Navigation.PopModalAsync();
            if (SubmitBtnClickedEvent is { } submitted)
                await submitted();
        };
        Content = new VerticalStackLayout { _guests, submit };
    }

    /// <summary>
    /// Runs once the member submits their choice.
    /// </summary>
    public Func<Task> SubmitBtnClickedEvent { get; set; }

    /// <summary>
    /// The member's choice, once submitted.
    /// </summary>
    public BlackCardGuestSelectionModel GuestSelector { get; private set; }

    public Task ShowAsync() => Shell.Current.Navigation.PushModalAsync(this);
}

public static class ModalPopupHelper
{
    /// <summary>
    /// Tells the member of an error in a toast.
    /// </summary>
    public static Task ShowErrorToastMessage(string message) =>
        BradeNor.DependencyContainer.Resolve<IPFX>().ShowToastAsync(ToastMessageType.Error, message);
}
