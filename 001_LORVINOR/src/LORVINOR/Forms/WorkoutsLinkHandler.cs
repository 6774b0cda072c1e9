/*
 * Validates a workout's inventory through the PFX service before opening its details. A missing or
 * empty PFX id returns false. A failed or null response shows a retry error, and an invalid or
 * null payload shows an out-of-inventory error. A zero remaining daily or weekly attempt count
 * shows a limit error. Otherwise the workout details open with the workout and its app callback.
 * True is returned after any shown error.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

namespace LORVINOR.Forms;

public class WorkoutsLinkHandler : BaseLinkHandler {
    
	public override IntentTypes Type => IntentTypes.Workout;
	
	private readonly IPFX _pfxService;
	private readonly IFeatureAvailability _featureAvailability;

	/// <summary>
	/// Both dependencies are resolved once, when the handler is constructed.
	/// </summary>
	public WorkoutsLinkHandler() => (_pfxService, _featureAvailability) = (DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IFeatureAvailability>());

	public override async Task<bool> Execute(IConnectionService service, LinkIntent data)
	{
		var navigationService = await service.GetService<INavigationService>();
		if (await OnlyIfLoggedIn(navigationService))
		{
			return false;
		}

		string pfxId = String.Empty;
		// A missing key leaves pfxId null, which IsNullOrEmpty also rejects.
		data.ParamCollection.TryGetValue(PFX_ID_PARAM, out pfxId);
		if (String.IsNullOrEmpty(pfxId))
			return false;

		var response = await _pfxService.ValidateInventory(pfxId);
		if (response == null || !response.Success)
		{
			await BaseLinkHandler.ShowError(navigationService, "There was an issue. Please try again later.");
		}
		else
		{
			// The pattern also fails on a null payload, which gets the same out-of-inventory
			// error.
			if (response.Payload is not { IsValid: true })
			{
				await BaseLinkHandler.ShowError(navigationService, "Workout is out of inventory");
			}
			else
			{
				int? remainingAttemptsDay = response.Payload.RemainingAttemptsDay;
				int? remainingAttemptsWeek = response.Payload.RemainingAttemptsWeek;

				// Null counts never match "is 0", so they pass. Day 3 and week 0 shows the error.
				if (remainingAttemptsDay is 0 || remainingAttemptsWeek is 0) {
					await BaseLinkHandler.ShowError(navigationService, "You have reached the limit of workout attempts for this week or day."); 
					return true;
				}
				
				var paramsToRedirectToPlayer = new PlayerReferredFromValidation
				{
					Workout = response.Payload.Workout,
					AppCallback = response.Payload.AppCallback
				};

				navigationService.GoTo<WorkoutDetailsViewModel>(paramsToRedirectToPlayer);
			}
		}

		return true;
	}
}
