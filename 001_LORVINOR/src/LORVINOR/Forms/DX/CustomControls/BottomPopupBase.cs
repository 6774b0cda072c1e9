using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A popup that rises from the bottom of the screen over the page that shows it.
/// </summary>
public class BottomPopupBase : Popup
{
    public void Close(object result = null) => _ = CloseAsync(result);

    public System.Windows.Input.ICommand OnCloseCommand => new Command(() => Close());
}
