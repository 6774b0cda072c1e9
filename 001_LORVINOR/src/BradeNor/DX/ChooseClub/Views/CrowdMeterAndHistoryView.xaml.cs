/*
 * XAML view code-behind whose constructor only loads its markup.
 */
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class CrowdMeterAndHistoryView
{
	public CrowdMeterAndHistoryView()
	{
		InitializeComponent();
	}
}
