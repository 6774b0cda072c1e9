using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor.Utils;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The member's workouts landing: the workouts picked for them above the library's rows.
/// </summary>
public partial class WorkoutsMainViewModel
{
	string _forYouName;

	public WorkoutsMainViewModel(IWorkoutsService workoutsService) : base(workoutsService)
	{
		// A landing without the row of the member's workouts loads again to show it once they are picked.
		WeakReferenceMessenger.Default.Register<RecommendedWorkoutsChangedMessage>(this, (recipient, message) =>
		{
			if (WorkoutCollections.Any(x => x.CollectionType.Value is TabViewTypes.WorkoutsForYou))
				RecommendedWorkoutsChanged(recipient, message);
			else
				MainThread.BeginInvokeOnMainThread(() => RefreshCommand.Execute(null));
		});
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
		if (!_profileBuilderOffered)
			_ = MainThread.InvokeOnMainThreadAsync(OfferProfileBuilderAsync);
		return new HugeWorkouts { Collections = [forYou, .. workouts.Collections] };
	}

	bool _profileBuilderOffered;

	/// <summary>
	/// A member whose workouts are not picked yet is offered, once a start, to build their fitness
	/// profile: the personalize experience the first time, the profile builder reminder after it.
	/// </summary>
	async Task OfferProfileBuilderAsync()
	{
		if (_profileBuilderOffered || !WorkoutsService.ShouldShowProfileBuilderReminder(true) || Shell.Current?.CurrentPage is not ContentPageBase page)
			return;
		_profileBuilderOffered = true;
		WorkoutsService.ProfileBuilderReminderIsInOpenState = true;
		if (!new PopupShownHelper(DependencyContainer.Resolve<LORVINOR.Core.IUserManager>().UserId).WasShown(PopupDetails.Location.PersonalizeExperience))
		{
			var personalize = new DXPersonalizeExperiencePage();
			personalize.Disappearing += (_, _) => WorkoutsService.ProfileBuilderReminderIsInOpenState = false;
			await page.Navigation.PushModalAsync(personalize);
			return;
		}
		await page.ShowPopupAsync(new DXProfileBuilderBottomPopup(page));
		WorkoutsService.ProfileBuilderReminderIsInOpenState = false;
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
