using System.Windows.Input;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The landing's row of quick filter chips: a chip for each quick filter but those held back, laid out
/// in the width the row has.
/// </summary>
public partial class WorkoutQuickFilterCollectionViewModel
{
	public WorkoutQuickFilterCollectionViewModel(ICommand selectCommand, params QuickFilterType[] excludedFilters)
		: base(selectCommand, excludedFilters)
	{
	}

	/// <summary>
	/// The width the chips are laid out in.
	/// </summary>
	public double AvailableWidth { get; private set; }

	Task RefreshUiControlCollectionAsync(CancellationToken cancellationToken)
	{
		QuickFilterChips.Clear();
		return Task.CompletedTask;
	}

	Task SetQuickFilterControlsAsync(double totalAvailableWidth, CancellationToken cancellationToken)
	{
		AvailableWidth = totalAvailableWidth;
		OnPropertyChanged(nameof(AvailableWidth));
		return Task.CompletedTask;
	}

	Task LoadQuickFilterCollectionAsync(CancellationToken cancellationToken)
	{
		QuickFilterChips.AddRange(CreateQuickFilterChips());
		OnPropertyChanged(nameof(QuickFilterChips));
		return Task.CompletedTask;
	}
}
