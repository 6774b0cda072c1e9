/*
 * Backs one sport row in an activity list: it holds the sport, its workout places and a display
 * name. It also offers two actions. QuickAddCommand logs an entry for the sport at the current UTC
 * time with a minute count taken from the command parameter. On failure it shows an error dialog;
 * on success it calls Clear and then hands the duration and name to the save callback.
 * OpenActivityCommand looks up whether the sport is a cached favorite and navigates to the full
 * add-entry screen. The owning list assigns ActivitySaveCallback (ActivityLogListViewModel passes
 * its ShowToast), and a successful quick add invokes it directly.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Subscription;
using LORVINOR.Helper;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Screens;
using Log = PFForms.Helpers.Log;
using BradeNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

namespace LORVINOR.Forms
{
    public partial class ActivityListItemViewModel : ViewModelBase
    {
        #region Private Members

        private IPFX _pfxService;
        private IDialogService _dialogService;
        private IPreviewModeService _previewModeService;

        /// <summary>
        /// Fallback metabolic-equivalent factor used where a sport supplies none.
        /// </summary>
        private const double DEFAULT_MET = 1.0;
        private string _activityName;
        private ActivityMedia _media;
        private Sport _sport;
        private List<WorkoutPlace> _places;
        private double _weightInKilosForCalories;
        private Action<int, string> _activitySaveCallback;
        
        #endregion

        #region Public Properties

        #region Bindable Properties
        public string ActivityName
        {
            set => SetProperty(ref _activityName, value);
        }
        public ActivityMedia Media
        {
            set => SetProperty(ref _media, value);
        }
        public Sport Sport
        {
            set => SetProperty(ref _sport, value);
        }
        public List<WorkoutPlace> Places
        {
            set 
            {
                SetProperty(ref _places, value);
            }
        }
        public double WeightInKilosForCalories
        {
            set => SetProperty(ref _weightInKilosForCalories, value);
        }
        #endregion

        #region Derived Properties
        /// <summary>
        /// Expects the sport to carry at least one icon image, because First throws on an empty
        /// list; the first image's IconIndexLink must be an absolute URI for the Uri constructor.
        /// </summary>
        public ImageSource ActivityIcon => ImageSource.FromUri(new Uri(_sport.IconImages.First().IconIndexLink));

        /// <summary>
        /// A new command instance is built on every read of the property.
        /// </summary>
        public ICommand QuickAddCommand => new ExtendedCommand(async (parameter) =>
        {
            // The parameter is the duration as text; "30" logs 30 minutes, and text that does not
            // parse as an int (for example "abc") logs 0.
            var duration = (string)parameter;
            // Nothing is sent and no feedback is shown while the app is offline or in preview
            // mode.
            if (!_pfxService.IsAppConnected || _previewModeService.IsPreview) return;
            var response = await _pfxService.AddActivityEntryAsync(
                    _sport,
                    DateTime.UtcNow,
                    int.TryParse(duration, out int parsedDuration) ? parsedDuration : 0,
                    _places.FirstOrDefault()?.PlaceId ?? ""
                );

            // An empty Data payload counts as a failure even when the code reports success; the
            // dialog is shown and the row keeps its state.
            if (response.Code != PFXConstants.SUCCESS_CODE || string.IsNullOrEmpty(response.Data))
            {
                await _dialogService.ShowAsync(new DialogParameters
                {
                    Title = Constants
                .W_COMMON_ERROR_TITLE,
                    Content = Constants.W_COMMON_ERROR_MESSAGE,
                    ActionButtons = new ObservableCollection<DialogAction>()
                {
                    new DialogAction{ Title = Constants.W_RETRY_BUTTON_TITLE },
                    new DialogAction{ Title = Constants.W_COMMON_ERROR_CANCEL_BUTTON }
                }
                });
                return;
            }

            // The value of the callback must pass before clearing.
            int callbackDuration = parsedDuration;
            string activityName = _activityName;

            Clear();

            // The callback gets the values captured before Clear, e.g. (30, "Running") for a
            // 30-minute quick add.
            _activitySaveCallback(callbackDuration, activityName);
        });

        public ExtendedCommand OpenActivityCommand => new ExtendedCommand(_ =>
        {
            // The sport counts as a favorite only if the cached profile list for the favorites key
            // contains its Id; a missing cache gives false.
            bool favorite = _pfxService.CachedMemberProfile(Screens.ActivityAddFavoriteView.FAVORITES_CACHE_KEY)?.Contains(_sport.Id) ?? false;
            // The detail screen receives the same sport and places this row holds, plus the
            // favorite flag, so it opens in the matching state.
            PageNavigation.PushAsync<ActivityAddEntryView>(new ActivityAddEntryView.ActivityNavigationProperties(_sport, favorite, _places));
        });       

        /// <summary>
        /// Write-only; the list view model sets it when building each row.
        /// </summary>
        public Action<int, string> ActivitySaveCallback
        {
            set => _activitySaveCallback = value;
        }

        #endregion
        #endregion
    }
}
