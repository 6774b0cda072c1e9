using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ClubInfo;

namespace LORVINOR.Forms.DX.Membership;

[XamlFilePath("Features/Membership/Views/DXFAQSection.xaml")]
public partial class DXFAQSection : Grid
{
    /// <summary>
    /// Builds the frequently asked questions grid; its content and bindings come from the markup
    /// loaded here.
    /// </summary>
    public DXFAQSection()
    {
        InitializeComponent();
    }
}
