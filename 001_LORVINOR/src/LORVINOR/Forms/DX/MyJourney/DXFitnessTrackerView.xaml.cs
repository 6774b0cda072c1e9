/*
 * Fitness tracker view code-behind; its constructor just builds the XAML-defined layout.
 */
using BradeNor;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXFitnessTrackerView
{
    public DXFitnessTrackerView()
    {
        InitializeComponent();
    }

}
