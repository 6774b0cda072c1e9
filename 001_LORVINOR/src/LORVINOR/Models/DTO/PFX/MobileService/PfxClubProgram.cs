namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A program a club offers, as a link names it: its Id is the class type id of the program's details.
    /// </summary>
    public class PfxClubProgram
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// A program's details; when the backend refuses them, the popup it answers with.
    /// </summary>
    public class PfxProgramDetails : PF.Models.DTO.PFX.PfxProgram
    {
        public StandardPopup StandardPopup { get; set; }
    }

    /// <summary>
    /// A message the backend asks the app to show in a popup.
    /// </summary>
    public class StandardPopup
    {
        public string Message { get; set; }
    }
}
