namespace LORVINOR.Forms.DX.Views;

/// <summary>
/// Tells the member their membership has expired.
/// </summary>
public class DXAccountExpiredPage : ContentPage
{
    public DXAccountExpiredPage()
    {
        Content = new Label { Text = UserAccountResources.Alert_AccountExpired };
    }
}
