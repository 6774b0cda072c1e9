namespace LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;

public partial class DXPersonalInfoRequiredViewModel
{
    /// <summary>
    /// The form's base builds no fields (its Init sets none up), so there is nothing to send.
    /// </summary>
    protected override Task SubmitHandler() => Task.CompletedTask;
}
