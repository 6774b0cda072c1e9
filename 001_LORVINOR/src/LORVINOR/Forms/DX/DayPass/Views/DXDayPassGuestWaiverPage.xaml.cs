using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms.DX.DayPass.Views;

public partial class DXDayPassGuestWaiverPage : ContentPageBase
{
}
