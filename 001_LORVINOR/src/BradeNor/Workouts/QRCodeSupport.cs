/*
 * Turns a scanned workout id into the video model the player takes, and gathers small helpers the
 * workouts pages share for alerts, error text, program data and titles. The lookup always fetches
 * fresh and does not count a completion. It reports a failure through its result instead of
 * throwing.
 */
using LORVINOR.Core;
using LORVINOR.Models;
using PF.Models;
using BradeNor.Workouts.WorkoutDetails;
using BradeNor.Workouts.WorkoutDetails.Views.V2;

namespace BradeNor.Workouts
{
    /// <summary>
    /// Resolves what a scanned code names: the workout's video.
    /// </summary>
    public interface IQRCodeDeepLinkService
    {
        Task<QRCodeResolution<ExerciseVideo>> ResolveWorkoutAsync(string workoutId);
    }

    /// <summary>
    /// Success tells whether Value holds a result; Story gives the reason on failure and is null on
    /// success.
    /// </summary>
    public record QRCodeResolution<T>(bool Success, T Value, string Story);

    public class QRCodeDeepLinkService(IPfxWorkoutServicesClient workoutServicesClient) : IQRCodeDeepLinkService
    {
        public async Task<QRCodeResolution<ExerciseVideo>> ResolveWorkoutAsync(string workoutId)
        {
            // NoCache forces a fresh fetch, and completion tracking stays off for a mere lookup.
            var result = await workoutServicesClient.GetWorkoutAsync(workoutId, CachedPolicy.NoCache, trackCopmletion: false);
            if (!result.HasSuccessStatus)
                return new(false, null, $"No workout {workoutId}");
            var workout = result.Value;
            return new(true, new ExerciseVideo
            {
                ExerciseVideoId = workout.Id, ProgramzTrainingTitle = workout.Title, PFXCategoryValue = workout.WorkoutFocus.ToString(),
                Description = workout.Body.DescriptionText, PFXVideoType = workout.IsDownloadAllowed ? PFXVideoType.DOWNLOAD : PFXVideoType.STREAMING
            }, null);
        }
    }

    /// <summary>
    /// The programs the app's backend serves.
    /// </summary>
    public static class Program
    {
        public static ProgramzApiType ProgramzApiType => ProgramzApiType.Programz;
    }

    /// <summary>
    /// The details of a workout the member downloaded, shown as the workout's details.
    /// </summary>
    public class OfflineClassDetailPage(string workoutId, object workoutSummaryModel, bool isPreviewing, bool disableWorkoutCount)
        : WorkoutDetailsPage(workoutId)
    {
    }

    public static class PageService
    {
        public static Task DisplayAlert(string title, string message, string cancel) =>
            DependencyContainer.Resolve<IPageDialogService>().DisplayAlertAsync(title, message, cancel);
    }

    public static class LoggingExtensions
    {
        public static string GenericReportErrorMessage => Resources.Strings.WorkoutGenericError;
    }

    public class MobileAppViewModel
    {
        /// <summary>
        /// One shared instance; AllPrograms reads through to AppManager on each access, so it
        /// always gives the app's current programs.
        /// </summary>
        public static MobileAppViewModel Instance { get; } = new();

        public AllPrograms AllPrograms => AppManager.Instance.AllPrograms;
    }

    public static class PFApplication
    {
        /// <summary>
        /// Used as a page title.
        /// </summary>
        public const string QRCodeCameraPageTitle = "QR code camera";
    }
}
