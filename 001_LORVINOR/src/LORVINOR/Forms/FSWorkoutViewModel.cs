/*
 * Carries the metadata for a fullscreen workout video (name, trainer, thumbnail, id, format,
 * content type) and ends the session once its page has truly left navigation. Page_Disappearing
 * drives the ending: it returns early while the page is still on the navigation stack, otherwise
 * records a workout_video_ended analytics event, calls Dispose and then runs the completion
 * callback. Dispose only detaches Page_Disappearing from _page's Disappearing event, and does
 * nothing when _page is null.
 */
using LORVINOR.Core;
using LORVINOR.Models;
using System.Timers;
using LORVINOR.Core.Services;
using MarketingCloudSDK;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Timer = System.Timers.Timer;
using Microsoft.Maui.Networking;

namespace LORVINOR.Forms
{
    public partial class FSWorkoutViewModel : FullscreenVideoViewModel, IDisposable
    {
        public override string VideoName { set; get; }
        public override string TrainerName { set; get; }
        public override string ThumbnailURL { set; get; }
        public RoutineFormat? Format { set; get; }

        public string Id { set; get; }

        public Action<string> WorkoutVideoEventHandler { set; get; }

        public string ContentType { set; get; }
        private AccountManager _accountManager { set; get; }
        private Page _page { set; get; }
        private AnalyticsProperties properties { set; get; }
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
            _onCompleted?.Invoke();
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
            // The page is left for good only once it is off the stack (not when a page goes over it).
            if (_page?.Navigation.NavigationStack.Contains(_page) == true)
                return;
            TrackWorkoutEnding(properties, isExitWithSaving: true);
            // Detaching before the callback runs means a later Disappearing from the same page
            // cannot repeat this ending.
            Dispose();
            OpenCompletedWorkoutPreviewPage();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _page is not null)
                _page.Disappearing -= Page_Disappearing;
        }

        private void TrackWorkoutEnding(AnalyticsProperties properties, bool isExitWithSaving)
        {
            // Builds a new AnalyticsProperties from the given one, or from an empty one when null,
            // then sets 'workout' to Id and 'isExitWithSaving' to the flag, with nameof keeping
            // that key equal to the parameter name.
            BradeNor.Analytics.TrackEvent("workout_video_ended", new(properties ?? new()) { ["workout"] = Id, [nameof(isExitWithSaving)] = isExitWithSaving });
        }
    }
}
