/*
 * Code-behind for a bottom bar grid that loads its compiled XAML and takes the current tab and a
 * command through write-only setters.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor.CustomControls;
using System.Windows.Input;

namespace BradeNor.Home.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BottomBarView : Grid
{
    public BottomBarView() => InitializeComponent();

    public HomeTabs CurrentTab { set => _currentTab = value; }
    public ICommand Command { set => _command = value; }
}
