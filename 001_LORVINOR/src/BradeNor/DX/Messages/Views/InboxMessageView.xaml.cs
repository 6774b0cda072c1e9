/*
 * Content view that loads its XAML layout when constructed and exposes a write-only command
 * property plus a handler for swipe-item invocations.
 */
using System;
using LORVINOR.Forms;
using BradeNor.CustomControls;

namespace BradeNor.DX.Messages.Views;

public partial class InboxMessageView : ContentView
{
    public InboxMessageView()
    {
        InitializeComponent();
    }

    public System.Windows.Input.ICommand DeleteCommand
    {
        set
        {
        }
    }

    void SwipeItemView_OnInvoked(object sender, EventArgs e)
    {
    }
}
