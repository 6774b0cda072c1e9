/*
 * Page that passes each picker selection to the view model's SelectLog, sending null for items
 * that aren't log types.
 */
using LORVINOR.Forms.Debug;

namespace LORVINOR.Forms;

public partial class CommonLogsPage : ContentPageBase
{
    public CommonLogsPage()
    {
        InitializeComponent();

        PickerType.SelectedIndexChanged += (_, _) => ViewModel.SelectLog(PickerType.SelectedItem is CommonLogTypeItem type ? type.Type : null);
    }
}
