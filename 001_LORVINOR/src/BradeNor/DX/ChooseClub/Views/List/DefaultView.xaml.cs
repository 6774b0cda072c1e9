/*
 * Code-behind for a vertical stack layout that only loads its XAML content.
 */
using Focus.PlanFinder.Constants;

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class DefaultView : VerticalStackLayout
{
    public DefaultView()
	{
		InitializeComponent();
	}
}
