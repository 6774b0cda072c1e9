/*
 * Bordered button whose label text and icon image are written straight into its XAML-defined child
 * controls.
 */
using BradeNor.CustomControls;

namespace LORVINOR.Forms;

public partial class ActivityLogButton : ExtendedBorder
{
    public ActivityLogButton()
    {
        InitializeComponent();
    }

    public string Text { set => lblText.Text = value; }
    public string IconSource { set => icon.Source = value;}
}
