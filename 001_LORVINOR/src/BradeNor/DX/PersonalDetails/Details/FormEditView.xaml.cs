using LORVINOR.Forms;
using LORVINOR.Forms.DX.Components.Base;
using LORVINOR.Forms.DX.Components.Buttons;
using LORVINOR.Forms.DX.Components.Entries;
using LORVINOR.Forms.DX.Components.Labels;
using LORVINOR.Forms.DX.Components.Layouts;
using LORVINOR.Forms.DX.Components.Modals;
using LORVINOR.Forms.DX.Components.Pickers;
using LORVINOR.Forms.DX.Utils.Mvvm;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class FormEditView : VerticalStackLayout
{
    /// <summary>
    /// Builds the edit form's controls from its XAML; nothing here is usable before
    /// InitializeComponent runs.
    /// </summary>
    public FormEditView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Kept as a callable hook; it currently unfocuses nothing.
    /// </summary>
    public void UnFocusFields()
    {
    }
}
