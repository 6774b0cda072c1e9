/*
 * Refreshes a quick-filter collection in three awaited steps that share one cancellation token:
 * refresh the UI controls, fit the controls to the available width, then load the collection.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.ViewModels;

public partial class WorkoutQuickFilterCollectionViewModel : WorkoutQuickFilterCollectionViewModelBase
{
	private async Task ProcessUpdatedWorkoutQuickFilterAsync(
		double totalAvailableWidth,
		CancellationToken cancellationToken = default)
	{
		await this.RefreshUiControlCollectionAsync(cancellationToken);
		await this.SetQuickFilterControlsAsync(totalAvailableWidth, cancellationToken);
		await this.LoadQuickFilterCollectionAsync(cancellationToken);
	}
}
