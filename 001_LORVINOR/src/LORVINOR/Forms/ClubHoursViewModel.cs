/*
 * Turns club opening hours into one multi-line display string, built once in the constructor by
 * passing each group from GroupDays through ToDisplayText and joining the results with newlines.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;
public partial class ClubHoursViewModel : DX.NotifyPropertyChanged
{
    private string _displayHours;

    public string DisplayHours
    {
        get => _displayHours;
        set
        {
            SetProperty(ref _displayHours, value);
        }
    }

    public ClubHoursViewModel(Hours pfxClubHours)
    {
        DisplayHours = string.Join(Environment.NewLine, GroupDays(pfxClubHours).Select(ToDisplayText));
    }
}
