/*
 * Code-behind for a page built on ContentPageBase whose constructor loads its XAML markup, so
 * named elements exist once construction finishes.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using LORVINOR.Forms.DX.Upgrade;
using LORVINOR.Utilities;
using AmenityFootnoteItem = LORVINOR.Forms.AmenityFootnoteItem;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipPlansPage : ContentPageBase
{
    private void FixScrollViewHandler(ICommand? command, object? param)
    {
    }
    
    public DXMembershipPlansPage()
    {
        // Named XAML elements are only set after this call, so code touching them must run after
        // it.
        InitializeComponent();
    }
}
