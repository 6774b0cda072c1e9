/*
 * Carries one workout video's data as plain settable properties behind IWorkoutVideoItem, with no
 * logic of its own.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms
{
    public class WorkoutVideoItem : IWorkoutVideoItem
    {
        #region Public Properties
        public string ContentType { get; set; }
        /// <summary>
        /// Nullable, so a video may have no format set.
        /// </summary>
        public RoutineFormat? Format { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string TrackingScreenName { get; set; }
        public string TrainerName { get; set; }
        public string ThumbnailURL { get; set; }
        public string VideoUrl { get; set; }

		#endregion
	}
}
