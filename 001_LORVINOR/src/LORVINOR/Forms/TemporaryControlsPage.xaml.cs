/*
 * Page marked as requiring the ShowDebugPage feature. Its picker selection is forwarded to the
 * view model's screen command.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms;

[RequiredFeatures(new[] { "ShowDebugPage" })]
public partial class TemporaryControlsPage
{
    public TemporaryControlsPage()
    {
        InitializeComponent();
        BindingContext = new TemporaryControlsViewModel();
    }

    private void Picker_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // A SelectedIndex of -1 means nothing is selected, so no command runs.
        if (BindingContext is TemporaryControlsViewModel vm
            && sender is Picker picker
            && picker.SelectedIndex != -1)
        {
            vm.SelectedScreenCommand.Execute(vm.Screens[picker.SelectedIndex]);
        }
    }
}
