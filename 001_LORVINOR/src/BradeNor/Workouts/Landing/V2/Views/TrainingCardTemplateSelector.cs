
/*
 * Keeps four card data templates (vertical, standard, rectangle and square) in private fields that
 * are filled through set-only properties.
 */
namespace BradeNor.Workouts.Landing.V2.Views;

public partial class TrainingCardTemplateSelector : DataTemplateSelector
{
	private DataTemplate _verticalTemplate;
	private DataTemplate _standardTemplate;
	private DataTemplate _rectangleTemplate;
	private DataTemplate _squareTemplate;

	/// <summary>
	/// The properties have setters only, so the templates can be assigned from outside but never
	/// read back.
	/// </summary>
	public DataTemplate VerticalTemplate { set => _verticalTemplate = value; }
	public DataTemplate StandardTemplate { set => _standardTemplate = value; }
	public DataTemplate RectangleTemplate { set => _rectangleTemplate = value; }
	public DataTemplate SquareTemplate { set => _squareTemplate = value; }
}
