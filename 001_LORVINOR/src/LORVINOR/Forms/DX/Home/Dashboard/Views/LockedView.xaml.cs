/*
 * Locked dashboard overlay whose Command setter assigns one command to both its tap and
 * pointer-press gestures, so either input runs it.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class LockedView : ContentView
{
    public LockedView()
    {
        InitializeComponent();
    }

    public ICommand Command
    {
        set
        {
            _pointerGesture.PointerPressedCommand = value;
            _tapGesture.Command = value;
        }
    }
}
