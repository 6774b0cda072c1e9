/*
 * Code-behind for FormReadView; its constructor only loads the XAML markup.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class FormReadView
{
    public FormReadView()
    {
        InitializeComponent();
    }
}
