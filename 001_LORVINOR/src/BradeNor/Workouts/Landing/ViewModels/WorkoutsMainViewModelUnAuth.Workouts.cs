/*
 * Gives the visitor's landing every workout from the workouts service.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The visitor's workouts landing: the library's rows alone.
/// </summary>
public partial class WorkoutsMainViewModelUnAuth
{
	public WorkoutsMainViewModelUnAuth(IWorkoutsService workoutsService, IAppConfiguration appConfiguration) : base(workoutsService)
	{
		_appConfiguration = appConfiguration;
	}

	/// <summary>
	/// Passes the force-update flag straight through to the service.
	/// </summary>
	protected override Task<HugeWorkouts> GetWorkouts(bool isNeedForceUpdate) => WorkoutsService.GetAllWorkouts(isNeedForceUpdate);
}
