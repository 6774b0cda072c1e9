/*
 * Opens the workouts that match a category named in a deep link, returning false without
 * navigating when OnlyIfLoggedIn reports true. The category comes from the "category" key of
 * Params, else the last path segment of OriginalLink, else CATEGORY_PARAM in ParamCollection. A
 * recognised DX filter name is fetched by category and opens that list, or the workouts tab if
 * nothing comes back. Any other value builds the profile first and either opens the Freestyle web
 * page or the matching category list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;

namespace LORVINOR.Forms;

public class CategoryWorkoutsLinkHandler : BaseLinkHandler
{

	public override IntentTypes Type => IntentTypes.CategoryWorkouts;

	private readonly IWorkoutsService _workoutsService;

	public CategoryWorkoutsLinkHandler() => _workoutsService = BradeNor.DependencyContainer.Resolve<IWorkoutsService>();

	public override async Task<bool> Execute(IConnectionService service, LinkIntent data) {
		var navigationService = await service.GetService<INavigationService>();
		if (await OnlyIfLoggedIn(navigationService)) {
			return false;
		}

		string category = String.Empty;

		if (data.OriginalLink != null && data.Params != null)
		{
			if (data.Params.ContainsKey("category"))
			{
				category = data.Params.GetValueOrDefault("category");
			}
			else
			{
				// [^1] takes the last piece after splitting, so ".../workouts/strength" gives
				// "strength", while a trailing slash gives an empty string.
				category = data.OriginalLink.ToString().Split('/')[^1];
			}
		}
		else data.ParamCollection.TryGetValue(CATEGORY_PARAM, out category);

		if (!String.IsNullOrEmpty(category) && WorkoutCategory.IsDxCategoryFilterName(category)) {
			var resp = await _workoutsService.GetWorkoutsDXByCategory(category);

			// A null response or a zero TotalCount opens the general workouts tab rather than an
			// empty list.
			if (resp != null && resp.TotalCount != 0) {
				var workoutListParams = new PlayerReferredFromDeeplink
				{
					Title = resp.Title,
					ContentList = resp.ContentList,
				};

				navigationService.GoTo<BradeNor.Workouts.WorkoutsList.ViewModels.WorkoutsViewModel>(workoutListParams);
			}
			else {
				 navigationService.GoTo<BradeNor.Home.ViewModels.WorkoutsTabViewModel>();
			}
			return true;
		}

		// Reached when the category is empty or is not a DX filter name.
		bool success = await _workoutsService.BuildProfile();

		if (!success) {
            var accessToken = PFSettings.TokenManager.AccessToken;
            string redirectUrl = $"{PFSettings.MOBILE_FREESTYLE_SEGMENT}?accessToken={accessToken}";

            navigationService.GoTo<WebPageViewModel>(new WebPageParams() {
				PostURL = redirectUrl,
				PageTitle = "Freestyle",
				TopNavVisible = true,
				HidePFLogo = true
			});
		}
		else {
			var workoutListParams = await _workoutsService.GetWorkoutsDX();

			// The return below leaves only this lambda call, and ForEach goes on to the remaining
			// lists.
			workoutListParams.ContentList?.ForEach(list => {
				if (list.Category.Name.Equals(category, StringComparison.OrdinalIgnoreCase)) {
					navigationService.GoTo<BradeNor.Workouts.WorkoutsList.ViewModels.WorkoutsViewModel>(list);
					return;
				}
			});
		}

		return true;
	}
}
