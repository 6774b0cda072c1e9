using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The member's workouts landing: the workouts picked for them above the library's rows.
/// </summary>
public partial class WorkoutsMainViewModel
{
	string _forYouName;

	public WorkoutsMainViewModel(IWorkoutsService workoutsService) : base(workoutsService)
	{
		WeakReferenceMessenger.Default.Register<RecommendedWorkoutsChangedMessage>(this, RecommendedWorkoutsChanged);
	}

	protected LandingNavigationService NavigationService { get; } = new();

	protected LoggingService LoggingService => LoggingService.Instance;

	protected WorkoutsMoreSectionViewModelBase MoreSectionViewModel => MoreSection;

	protected ThreadSafeSmartObservableCollection<WorkoutCollectionViewModel> WorkoutCollections => CollectionsToDisplay ?? [];

	protected override async Task<HugeWorkouts> GetWorkouts(bool isNeedForceUpdate)
	{
		var workouts = await WorkoutsService.GetAllWorkouts(isNeedForceUpdate);
		var forYou = await WorkoutsService.GetWorkoutsForYou();
		_forYouName = forYou.Name;
		return new HugeWorkouts { Collections = [forYou, .. workouts.Collections] };
	}

	protected override void OnCollectionsShown(IEnumerable<WorkoutCollectionViewModel> rows)
	{
		base.OnCollectionsShown(rows);
		foreach (var row in rows ?? [])
			if (row.DisplayName == _forYouName)
				row.CollectionType.Value = TabViewTypes.WorkoutsForYou;
	}

	/// <summary>
	/// A row left without workouts is no longer shown.
	/// </summary>
	void CheckEmptyList(WorkoutCollectionViewModel collectionViewModel)
	{
		if (collectionViewModel is { Collection.Count: 0 })
			CollectionsToDisplay?.Remove(collectionViewModel);
	}
}
