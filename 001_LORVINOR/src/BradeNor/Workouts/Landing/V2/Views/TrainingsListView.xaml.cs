/*
 * Grid-based list view that declares five bindable properties: two commands, a card template, and
 * the item height and width. Each CLR wrapper has only a setter that writes through SetValue.
 * Values can therefore be assigned from XAML or code, but they cannot be read back through the
 * wrapper.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

namespace BradeNor.Workouts.Landing.V2.Views;

public partial class TrainingsListView : Grid
{
	public static readonly BindableProperty SelectItemCommandProperty =
		BindableProperty.Create(
			nameof(SelectItemCommand),
			typeof(ICommand),
			typeof(TrainingsListView));

	public static readonly BindableProperty SeeCategoryCommandProperty =
		BindableProperty.Create(
			nameof(SeeCategoryCommand),
			typeof(ICommand),
			typeof(TrainingsListView));

	public static readonly BindableProperty CardTemplateProperty =
		BindableProperty.Create(
			nameof(CardTemplate),
			typeof(DataTemplate),
			typeof(TrainingsListView));

	/// <summary>
	/// The default is written as 0d because it must match the declared double type, and an int
	/// literal would not match it.
	/// </summary>
	public static readonly BindableProperty ItemHeightProperty =
		BindableProperty.Create(
			nameof(ItemHeight),
			typeof(double),
			typeof(TrainingsListView),
			0d);

	public static readonly BindableProperty ItemWidthProperty =
		BindableProperty.Create(
			nameof(ItemWidth),
			typeof(double),
			typeof(TrainingsListView),
			0d);

	public TrainingsListView()
	{
		InitializeComponent();
	}

	public ICommand SelectItemCommand
	{
		set => this.SetValue(SelectItemCommandProperty, value);
	}

	public ICommand SeeCategoryCommand
	{
		set => this.SetValue(SeeCategoryCommandProperty, value);
	}

	public DataTemplate CardTemplate
	{
		set => this.SetValue(CardTemplateProperty, value);
	}

	public double ItemHeight
	{
		set => this.SetValue(ItemHeightProperty, value);
	}

	public double ItemWidth
	{
		set => this.SetValue(ItemWidthProperty, value);
	}
}
