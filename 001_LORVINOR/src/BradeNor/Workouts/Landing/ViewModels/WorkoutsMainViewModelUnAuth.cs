/*
 * Workouts landing view model whose get-started visibility comes from the app configuration flag
 * instead of the base default of false.
 */
using LORVINOR.Core;
using BradeNor.Resources;
using LORVINOR.Forms.DX;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.ViewModels;


public partial class WorkoutsMainViewModelUnAuth : WorkoutsMainViewModelBase
{
    private readonly IAppConfiguration _appConfiguration;

    public override bool IsGetStartedVisible => _appConfiguration.IsGetStartedEnabled;
}
