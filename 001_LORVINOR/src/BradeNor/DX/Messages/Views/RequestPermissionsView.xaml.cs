/*
 * Grid subclass whose constructor builds its child layout from XAML.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;

namespace BradeNor.DX.Messages.Views;

public partial class RequestPermissionsView : Grid
{
    public RequestPermissionsView()
    {
        InitializeComponent();
    }
}
