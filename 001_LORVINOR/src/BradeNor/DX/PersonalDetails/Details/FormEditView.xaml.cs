/*
 * Code-behind for the edit form layout: it loads its XAML and exposes UnFocusFields to callers.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class FormEditView : VerticalStackLayout
{
    public FormEditView()
    {
        InitializeComponent();
    }

    public void UnFocusFields()
    {
    }
}
