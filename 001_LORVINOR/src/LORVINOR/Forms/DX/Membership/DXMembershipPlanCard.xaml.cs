/*
 * Code-behind for a card view that records a grid's width once, into a static property any code
 * can read without a card instance.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipPlanCard : ContentView
{
    /// <summary>
    /// Shared by every card and zero until a size change is handled; each card's handler overwrites
    /// it.
    /// </summary>
    public static double CardWidth { get; private set; }

    public DXMembershipPlanCard()
    {
        InitializeComponent();
    }

    private void ExpanderGridOnSizeChanged(object? sender, EventArgs e)
    {
        if (sender is Grid grid)
        {
            CardWidth = grid.Width;
            // Detaching after the first Grid size change keeps only that first width; a sender
            // that is not a Grid leaves the handler attached.
            grid.SizeChanged -= ExpanderGridOnSizeChanged;
        }
    }   
}
