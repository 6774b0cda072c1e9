/*
 * Content view built from XAML when constructed, with write-only layout-width and
 * selection-command properties for a parent or binding to assign.
 */
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Forms;
using BradeNor.DX.Messages.Views;

namespace BradeNor.DX.Messages.Views;

public partial class MessageView : ContentView
{
    public MessageView()
    {
        InitializeComponent();
    }

    public double MainLayoutWidth
    {
        set
        {
        }
    }

    public System.Windows.Input.ICommand MessageSelectedCommand
    {
        set
        {
        }
    }
}
