namespace LORVINOR.Forms.Debug;

/// <summary>
/// Opens the details of the program whose id is typed.
/// </summary>
public partial class ProgramDetailsDebugPage : ContentPageBase
{
    public ProgramDetailsDebugPage()
    {
        InitializeComponent();
    }

    void ShowProgramHandler(object sender, EventArgs e)
    {
        if (!string.IsNullOrWhiteSpace(ProgramIdEntry.Text))
            _ = Navigation.PushAsync(new BradeNor.Workouts.ProgramDetails.Views.ProgramDetailsPage(ProgramIdEntry.Text.Trim(), "Debug"));
    }
}
