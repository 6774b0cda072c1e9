/*
 * Celebrations card view code-behind; its constructor just builds the XAML-defined layout.
 */
using BradeNor;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCelebrationsView
{
    public DXMyJourneyCelebrationsView()
    {
        InitializeComponent();
    }
}
