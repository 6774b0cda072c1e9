/*
 * Virtualizing list view that builds its layout from XAML; the nested template-selector class
 * declares no members.
 */
using LORVINOR.Utilities;
using BradeNor.CustomControls;
using BradeNor.DX.Messages.Models;

namespace BradeNor.DX.Messages.Views;

public partial class InboxListView : ExtendedVirtualizeListView
{
    public InboxListView()
    {
        InitializeComponent();
    }

    private sealed class InboxMessageViewTemplateSelector
    {
    }
}
