using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Features.Account;
using LORVINOR.Core.Interfaces.Backend;
using BradeNor.ViewModelBase;
using System.Timers;
using LORVINOR.Core.Managers;
using LORVINOR.Core.Services;
using MarketingCloudSDK;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Timer = System.Timers.Timer;
using Microsoft.Maui.Networking;
using LORVINOR.Features.Workouts;
using LORVINOR.Forms.Templates;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Disposable full-screen workout view model; overrides the video name, trainer name and
    /// thumbnail that the full-screen base exposes.
    /// </summary>
    public class FSWorkoutViewModel : FullscreenVideoViewModel, IDisposable
    {
        public override string VideoName { set; get; }
        public override string TrainerName { set; get; }
        public override string ThumbnailURL { set; get; }
        /// <summary>
        /// Nullable, so a workout may carry no routine format.
        /// </summary>
        public RoutineFormat? Format { set; get; }

        public string Id { set; get; }

        /// <summary>
        /// Callback that receives a workout video event as a string.
        /// </summary>
        public Action<string> WorkoutVideoEventHandler { set; get; }

        public string ContentType { set; get; }
        private AccountManager _accountManager { set; get; }
        private Page _page { set; get; }
        private AnalyticsProperties properties { set; get; }
        /// <summary>
        /// Starts false on each new instance.
        /// </summary>
        private bool isContentPageAppearing = false;
        private bool isHybird = false;

        private void CurrentOnAppResumed(object sender, EventArgs e)
        {
        }

        private void VideoProgressCommandHandler(int percent)
        {
        }

        private void Pause()
        {
        }

        private void OpenCompletedWorkoutPreviewPage()
        {
        }

        private void Player_VideoPlaying(object sender, EventArgs e)
        {
        }

        private void Player_VideoPaused(object sender, EventArgs e)
        {
        }

        private void Player_PlaybackError(object sender, EventArgs e)
        {
        }

        private void Page_Disappearing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public entry point for releasing this view model.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Virtual so subclasses can add their own release steps.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// The flag tells the tracked ending whether the exit saved the workout.
        /// </summary>
        private void TrackWorkoutEnding(AnalyticsProperties properties, bool isExitWithSaving)
        {
        }
    }
}
