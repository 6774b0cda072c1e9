/*
 * Code-behind for a touchable bordered selection item that only loads its XAML layout.
 */
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileSelectionItemView : BradeNor.CustomControls.TouchableBorder
{
	public DXFitnessProfileSelectionItemView()
	{
		InitializeComponent();
	}
}
