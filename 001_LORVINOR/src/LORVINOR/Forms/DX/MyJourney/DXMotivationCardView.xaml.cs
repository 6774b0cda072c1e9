/*
 * Code-behind for a bordered card that only loads its XAML layout.
 */
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMotivationCardView : ExtendedBorder
{
    public DXMotivationCardView()
    {
        InitializeComponent();
    }
}
