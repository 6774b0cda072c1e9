using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;
/// <summary>
/// Turns one Hours record into a single display string.
/// </summary>
public class ClubHoursViewModel : DX.NotifyPropertyChanged
{
    private string _displayHours;

    public string DisplayHours
    {
        set
        {
        }
    }

    public ClubHoursViewModel(Hours pfxClubHours)
    {
    }
}
