using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.V2.Views;

public partial class TrainingCardTemplateSelector
{
	/// <summary>
	/// A card takes the layout its row is shown in; a row by training type shows standard cards.
	/// </summary>
	protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
		(item as PredefinedRoutineViewModel)?.DisplayType switch
		{
			WorkoutCollectionDisplayType.Vertical => _verticalTemplate,
			WorkoutCollectionDisplayType.Rectangle => _rectangleTemplate,
			WorkoutCollectionDisplayType.Square => _squareTemplate,
			_ => _standardTemplate
		};
}
