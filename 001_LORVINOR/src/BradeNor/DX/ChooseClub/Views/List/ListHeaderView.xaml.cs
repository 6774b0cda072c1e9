
/*
 * Code-behind for the list header layout; the constructor only loads its XAML.
 */
namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ListHeaderView : VerticalStackLayout
{
    public ListHeaderView()
	{
		InitializeComponent();
	}
}
