/*
 * Partial page class adding a handler that matches the checked-changed event signature raised by
 * check boxes and radio buttons.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.DX.Support;

public partial class DXSupportRequestPage : ContentPageBase
{
    private void SelectPhoneTypeChanged(object sender, CheckedChangedEventArgs e)
    {
    }
}
