/*
 * Code-behind for a Grid-based view whose constructor only loads its XAML markup.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXFAQSection : Grid
{
    public DXFAQSection()
    {
        InitializeComponent();
    }
}
