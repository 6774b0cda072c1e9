/*
 * View model for a single item page in the informational library. Its bindable properties raise
 * change notifications through SetField. When the page appears it starts loading the item without
 * waiting for it. A load that fails with HTTP status 410 shows a localized "not available" alert
 * and leaves the page, and any other failure is rethrown. IsUnlockedContent combines the user's
 * premium state with the item's content type and premium flag.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using MediaPermissionStatus = Microsoft.Maui.ApplicationModel.PermissionStatus;
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using BradeNor.Resources;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;

namespace BradeNor.Workouts.InformationalLibrary;

public partial class InformationalLibraryDetailPageViewModel : ViewModelBase, IWorkoutVideoItem
{
    private readonly IUserManager _userManager;
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;

    private PredefinedRoutine _routine;
    private readonly string _id;
    
    private readonly string _workoutCategoryForTracking;

    private string _itemId;
    public string ID { get => _itemId; set => SetField(ref _itemId, value); }

    private string _name;
    public string Name { get => _name; set => SetField(ref _name, value); }
    
    private string _trainerName;
    public string TrainerName { get => _trainerName; set => SetField(ref _trainerName, value); }
    
    private string _videoUrl;
    public string VideoUrl { get => _videoUrl; set => SetField(ref _videoUrl, value); }
    
    private RoutineFormat? _format;
    public RoutineFormat? Format { get => _format; set => SetField(ref _format, value); }
    
    private string _contentType;
    public string ContentType { get => _contentType; set => SetField(ref _contentType, value); }
    
    private string _description;
    public string Description { get => _description; set => SetField(ref _description, value); }
    
    private string _thumbnailUrl;
    public string ThumbnailURL { get => _thumbnailUrl; set => SetField(ref _thumbnailUrl, value); }
    
    private string _durationInMinutes;
    public string DurationInMinutes { get => _durationInMinutes; set => SetField(ref _durationInMinutes, value); }
    
    private bool _isPremiumContent;
    /// <summary>
    /// This property has a setter only, so callers can write the flag but cannot read it back. Its
    /// value is read through IsUnlockedContent.
    /// </summary>
    public bool IsPremium { set => SetField(ref _isPremiumContent, value); }
    
    private string _lockIcon;
    public string LockIcon { set => SetField(ref _lockIcon, value); }
    
    /// <summary>
    /// The item is unlocked if any one of these holds: the user is premium, the content type is one
    /// of the three listed handbook types, or the item is not premium. For example, a non-premium
    /// user with a premium item of any other type gets false.
    /// </summary>
    public bool IsUnlockedContent => 
        _userManager.IsPremium || _contentType == WorkoutHandBookTypes.TYPE_1_0 || _contentType == WorkoutHandBookTypes.TYPE_1_9 || _contentType == WorkoutHandBookTypes.TYPE_1_10 || !_isPremiumContent;

    #region Text Properties

    private string _buttonText;
    public string ButtonText { get => _buttonText; set => SetField(ref _buttonText, value); }

    #endregion

    #region Commands

    public ICommand StartWorkoutCommand { get; }

    #endregion
    
    public void TrackWorkoutVideoEngagementEvent(string workoutAction)
    {
    }
    
    #region Callbacks
    public override void PageAppearing()
    {
        // The returned task is discarded, so PageAppearing returns before loading finishes. An
        // exception rethrown below is stored in that task instead of being raised here.
        _ = SelectVideoAsync();
    }

    #endregion
    
    #region Video select
    private async Task SelectVideoAsync()
    {
        try
        {
            await LoadItemAsync();
        }
        catch (Exception e)
        {
            // Only a ServiceRequestFailedException with status 410 is handled here. A 404 or a
            // different exception type goes to the rethrow.
            if (e is ServiceRequestFailedException s && s.StatusCode == 410)
            {
                // The alert is awaited before navigating back, so the message appears while this
                // page is still current.
                await AlertService.ShowAlert(AlertConfiguration.CriticalLocalizedMessage(PFLocalizableString.WORKOUT_NOT_AVAILABLE_ALERT), PageAlertType.VisualElement);
                await App.Shell.ForceGoBack();
            }
            else
            {
                // The bare throw keeps the original stack trace.
                throw;
            }
        }
    }
    #endregion
}
