/*
 * Drives the dashboard workouts section for signed-in users. Workout lists arrive two ways. A
 * RecommendedWorkoutsChangedMessage is forwarded to the base loader. A ChangeWorkoutsTabMessage
 * carries a HugeWorkoutCollection, which is kept in _workoutsForYouCollection and turned into
 * tiles. Both the tab message handler and RefreshData ask whether AdaptiveWorkoutsV2 is on, and
 * when it is, MOVE workouts are filtered out. Handlers registered in SubscribeToChanges stay until
 * OnPageCleanup calls Unsubscribe, which removes both. Commands open the workouts page on the All
 * tab and send analytics tagged with the section title and screen position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks;
using LORVINOR.Forms.DX.ReferFriend;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using BradeNor;
using static LORVINOR.Core.ApplicationConstants.Values;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutsSectionViewModel : DXWorkoutsSectionViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IWorkoutsService _workoutsService;
        #region Overrides

        private readonly IFeatureAvailability _featureAvailability;

        /// <summary>
        /// position of the workout section on the screen.
        /// This index will be used in tracking to know which position the workout user interact with.
        /// </summary>
        private readonly int _positionOnScreen;

        /// <summary>
        /// Holds whether the last collection update left the section empty. Visibility is announced
        /// only when this value flips.
        /// </summary>
        private bool _contentChanged;

        private string _workoutCategoryForTracking;
        private bool _isShowAllButtonEnabled;
        private HugeWorkoutCollection _workoutsForYouCollection;

        /// <summary>
        /// Each read builds a new Command. It pushes the workouts page on the All tab with this
        /// section's position, tracks the tap, then stores the section title for later tracking.
        /// </summary>
        public override ICommand ShowAllCommand => new Command(() =>
        {
            _navigationService.Push<DXWorkoutsViewModel, DXWorkoutsPage>(Create.New<DXWorkoutsViewModel>(), vm => vm.SelectedTab(DXWorkoutPlanTabType.All, _positionOnScreen));
            TrackShowAllGA(GetWorkoutSectionTitle());
            _workoutCategoryForTracking = GetWorkoutSectionTitle();
        });

        public override ICommand SelectWorkoutPlaceholderCommand => new Command(() =>
        {
            _navigationService.Push<DXWorkoutsViewModel, DXWorkoutsPage>(Create.New<DXWorkoutsViewModel>(), vm => vm.SelectedTab(DXWorkoutPlanTabType.All, _positionOnScreen));
            TrackShowAllGA(GetWorkoutSectionTitle());
        });

        /// <summary>
        /// Only tracks the tapped workout. The position is sent one-based, so a section at position
        /// 0 is reported as 1.
        /// </summary>
        public override ICommand SelectWorkoutCommand => new Command<DXWorkoutViewModel>(workout => TrackSelectWorkoutGa(workout, _positionOnScreen + 1, GetWorkoutSectionTitle()));

        #endregion

        #region Public Properties
        public override bool IsShowAllButtonEnabled
        {
            protected set
            {
                // Skips the change notification when the value is unchanged.
                if (_isShowAllButtonEnabled == value)
                {
                    return;
                }

                _isShowAllButtonEnabled = value;
                OnPropertyChanged();
            }
        }
        #endregion

        public override void OnPageCleanup() => Unsubscribe();

        private void SubscribeToChanges()
        {
            WeakReferenceMessenger.Default.Register<RecommendedWorkoutsChangedMessage>(this, OnRecommendedWorkoutsChanged);

            MessagingCenter.Subscribe<ToggleWorkoutsTabMessage, HugeWorkoutCollection>(this, Constants.Messages.ChangeWorkoutsTabMessage, (_, workoutsCollection) =>
            {
                // A null payload leaves the current tiles and the stored collection as they were.
                if (workoutsCollection is null)
                {
                    return;
                }
                _workoutsForYouCollection = workoutsCollection;
                // The continuation runs on the UI thread; it reads task.Result, so a failed
                // feature check throws inside the continuation and the section is not updated.
                _featureAvailability.IsFeatureAvailableAsync(PFFeatures.AdaptiveWorkoutsV2).ContinueWith(task =>
                {
                    var isAdaptiveWorkoutsV2Available = task.Result.Enabled;
                    bool isContentEmpty;
                    if (isAdaptiveWorkoutsV2Available)
                    {
                        _workoutsForYouCollection = workoutsCollection;
                        // With AdaptiveWorkoutsV2 on, MOVE workouts are dropped and emptiness is
                        // judged from TopWorkouts after the update rather than from the incoming
                        // list.
                        var filtered = workoutsCollection.Where(x => x.TrainingType != TrainingType.MOVE);
                        UpdateWorkouts(filtered.ToList());

                        isContentEmpty = TopWorkouts.Count is 0;
                    }
                    else
                    {
                        // Without the feature every workout is kept and emptiness comes from the
                        // list itself, so an empty collection sets isContentEmpty to true.
                        var list = workoutsCollection?.ToList();
                        UpdateWorkouts(list);

                        isContentEmpty = list is null || list.Count is 0;
                    }

                    if (_contentChanged != isContentEmpty)
                    {
                        _contentChanged = isContentEmpty;
                        OnPropertyChanged(nameof(Visibility));
                    }

                    // LastPickedTrainingTypeTitle is announced for every delivered collection,
                    // whether or not visibility changed.
                    OnPropertyChanged(nameof(LastPickedTrainingTypeTitle));
                }, TaskScheduler.FromCurrentSynchronizationContext());
            });
        }

        private void Unsubscribe()
        {
            WeakReferenceMessenger.Default.Unregister<RecommendedWorkoutsChangedMessage>(this);
            MessagingCenter.Unsubscribe<ToggleWorkoutsTabMessage, HugeWorkoutCollection>(this, Constants.Messages.ChangeWorkoutsTabMessage);
        }

        public override void RefreshData()
        {
            _featureAvailability.IsFeatureAvailableAsync(PFFeatures.AdaptiveWorkoutsV2).ContinueWith(task =>
            {
                var isAdaptiveWorkoutsV2Available = task.Result.Enabled;

                // Without AdaptiveWorkoutsV2 the base refresh does the work. With it, only tiles
                // that already have a RealmRecord are re-linked to the stored collection.
                if (!isAdaptiveWorkoutsV2Available)
                {
                    base.RefreshData();
                }
                else
                {
                    // Nothing can be re-linked until a collection has arrived through the tab
                    // message.
                    if (_workoutsForYouCollection is null)
                    {
                        return;
                    }
                    var filtered = _workoutsForYouCollection.Where(x => x.TrainingType != TrainingType.MOVE);
                    foreach (var workout in TopWorkouts.Where(x => x.RealmRecord != null))
                    {
                        var correspondent = filtered.FirstOrDefault(x => x?.AssetID == workout?.Id);
                        // Tiles are matched by AssetID against the tile Id. A tile with no match
                        // gets a null RealmRecord and so no longer counts toward the show-all
                        // check below.
                        workout.Source.RealmRecord = correspondent?.RealmRecord;
                        workout?.RefreshData();
                    }
                    IsShowAllButtonEnabled = TopWorkouts.Any(_ => _.RealmRecord != null);
                    // Raised explicitly because the setter stays silent when the value is
                    // unchanged.
                    OnPropertyChanged(nameof(IsShowAllButtonEnabled));
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void OnRecommendedWorkoutsChanged(object recipient, RecommendedWorkoutsChangedMessage message)
        {
            // Passes the message's workouts and its CanUseCache flag to RecommendedWorkoutsLoaded.
            RecommendedWorkoutsLoaded(message.Value, message.CanUseCache);
        }

        #region Private Methods

        /// <summary>
        /// A null list is ignored. Items replace the earlier tiles in the collection.
        /// </summary>
        private void UpdateWorkouts(List<PredefinedRoutine> routines)
        {
            if (routines == null)
            {
                return;
            }

            var viewModels = routines.Select(r => new DXWorkoutViewModel(r));
            Workouts.Replace(viewModels);
        }

        #endregion
    }
}
