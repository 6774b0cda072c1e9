/*
 * Card view variant whose constructor only loads its XAML layout.
 */
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.V2.Views;

public partial class StandardTrainingCardView : BaseTrainingCardView
{
	public StandardTrainingCardView()
	{
		this.InitializeComponent();
	}
}
