/*
 * Refresh view that binds IsRefreshing to the inherited binding context's IsBusy. Any View
 * assigned to RefreshViewContent is placed into its InnerScrollView.
 */
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Workouts.Landing.Views;

public partial class WorkoutsRefreshView : RefreshView
{
	public static readonly BindableProperty RefreshViewContentProperty =
		BindableProperty.Create(
			nameof(RefreshViewContent),
			typeof(View),
			typeof(WorkoutsRefreshView),
			propertyChanged: OnRefreshViewContentPropertyChanged);

	private static void OnRefreshViewContentPropertyChanged(
		BindableObject bindable,
		object oldValue,
		object newValue)
	{
		// Null or non-View values are ignored, so clearing the property leaves the previous
		// content in place.
		if (bindable is not WorkoutsRefreshView refreshView ||
			newValue is not View content)
		{
			return;
		}

		refreshView.InnerScrollView.Content = content;
	}

	public View RefreshViewContent
	{
		set => this.SetValue(RefreshViewContentProperty, value);
	}

	public WorkoutsRefreshView()
	{
		InitializeComponent();

		this.SetBinding(IsRefreshingProperty, nameof(WorkoutsMainViewModelBase.IsBusy));
	}
}
