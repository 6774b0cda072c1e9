/*
 * Workout service that keeps its dependencies from the constructor. It exposes a not-ready flag
 * for personalized workouts and the open state of the profile builder reminder. The popup-shown
 * helper is built here over the key-value store service instead of being injected.
 */
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Utils;
using Microsoft.Maui.Graphics;
using BradeNor;

namespace LORVINOR.Forms.DX.Workouts;

public partial class WorkoutsService : IWorkoutsService
{
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IPFX _pfxService;
    private readonly PopupShownHelper _popupShownHelper;
    private readonly IUserManager _userManager;
    private readonly IAppConfiguration _appConfiguration;
    private bool workoutsForYouNotReady;

    public WorkoutsService(IFeatureAvailability featureAvailability,
        IPFX pfxService,
        IUserManager userManager,
        IKVPStoreService kvpStoreService,
        IAppConfiguration appConfiguration)
    {
        _featureAvailability = featureAvailability;
        _pfxService = pfxService;
        _userManager = userManager;
        _appConfiguration = appConfiguration;
        _popupShownHelper = new PopupShownHelper(kvpStoreService);
    }

    private void ProfileDataChanged(object sender, MemberProfile e)
    {
    }

    /// <summary>
    /// Callers can only read this flag. Only this class can change the backing field.
    /// </summary>
    public bool WorkoutsForYouNotReady => workoutsForYouNotReady;

    public bool ProfileBuilderReminderIsInOpenState { get; set; }
}
