/*
 * Scroll view whose constructor only builds its XAML-defined content.
 */
namespace BradeNor.Workouts.Landing.Views;

public partial class FilterPillsSectionView : ScrollView
{
	public FilterPillsSectionView()
	{
		this.InitializeComponent();
	}
}
