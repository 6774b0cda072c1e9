/*
 * Code-behind for a Grid-based view of plan buttons; construction just loads the XAML-defined
 * layout through InitializeComponent.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipPlanButtons : Grid
{
    public DXMembershipPlanButtons()
    {
        InitializeComponent();
    }   
}
