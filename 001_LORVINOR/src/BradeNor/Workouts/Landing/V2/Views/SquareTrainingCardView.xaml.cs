/*
 * Card view whose constructor only builds its XAML-defined layout.
 */
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.V2.Views;

public partial class SquareTrainingCardView : BaseTrainingCardView
{
	public SquareTrainingCardView()
	{
		this.InitializeComponent();
	}
}
