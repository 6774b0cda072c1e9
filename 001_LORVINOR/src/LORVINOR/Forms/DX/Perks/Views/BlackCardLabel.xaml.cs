/*
 * Code-behind that only loads the label's XAML content.
 */
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class BlackCardLabel
{
    public BlackCardLabel()
    {
        InitializeComponent();
    }
}
