/*
 * Specializes the task card view base with its own XAML layout, loaded by the constructor.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.DX.MyJourney;

namespace BradeNor.DX.MyJourney.Celebrations;

public partial class MyJourneyCelebrationTaskCardView : DXTaskCardView
{
    public MyJourneyCelebrationTaskCardView()
    {
        InitializeComponent();
    }
}
