using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.Settings.Views.PopupViews;

/// <summary>
/// A popup listing a picker row's items; choosing one tells the row and closes the popup.
/// </summary>
public class PickerBottomPopup : Popup
{
    public PickerBottomPopup(IEnumerable<object> items, Action<object> onSelected)
    {
        var list = new VerticalStackLayout();
        foreach (var item in items)
        {
            var button = new Button { Text = item?.ToString() };
            button.Clicked += async (_, _) =>
            {
                onSelected(item);
                await CloseAsync(item);
            };
            list.Add(button);
        }
        Content = list;
    }
}
