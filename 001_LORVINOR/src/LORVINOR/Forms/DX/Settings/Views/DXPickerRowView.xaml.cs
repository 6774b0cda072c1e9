/*
 * Row view that shows a title and a value. When tapped, it opens a bottom popup listing
 * ItemsSource, and the chosen item's text replaces the shown value. Its properties are write-only
 * setters that push values straight into the named child controls or the stored list.
 */
using System.Collections;
using System.Windows.Input;

using CommunityToolkit.Maui.Views;

using LORVINOR.Forms.DX.Settings.Views.PopupViews;

namespace LORVINOR.Forms.DX.Settings.Views;

public partial class DXPickerRowView : ContentView
{
    private IList _itemsSource;

    public DXPickerRowView()
    {
        InitializeComponent();
    }

    public string Title
    {
        set => titleLabel.Text = value;
    }

    public string Value
    {
        set => Picker.Text = value;
    }

    public ICommand Command
    {
        set => _tapGestureRecognizer.Command = value;
    }

    public bool IsPickerEnabled
    {
        set
        {
            _tapGestureRecognizer.IsEnabled = value;
            // A disabled row stays visible at half opacity and ignores taps.
            Picker.Opacity = value ? 1f : 0.5f;
        }
    }

    public IList ItemsSource
    {
        set => _itemsSource = value;
    }

    public object InitialItem
    {
        set => Picker.Text = value?.ToString();
    }

    private void OnRowTapped(object sender, EventArgs e)
    {
        ShowPicker();
    }

    private void ShowPicker()
    {
        // Without an ItemsSource, a tap does nothing.
        if (_itemsSource is null)
            return;

        // A null selection clears the shown text.
        View s_View = new PickerBottomPopup(_itemsSource.Cast<object>(), selectedItem => Picker.Text = selectedItem?.ToString());

        // If there is no current shell or page, no popup is shown.
        Shell.Current?.CurrentPage?.ShowPopup(s_View);
    }
}
