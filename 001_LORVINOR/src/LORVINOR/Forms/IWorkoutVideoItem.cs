/*
 * Read-only workout video data: ID, name, thumbnail, trainer, video URL, optional format, content
 * type, tracking screen name.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms
{
    public interface IWorkoutVideoItem
    {
        string ID { get; }

        string Name { get; }

        string ThumbnailURL { get; }

        string TrainerName { get; }

        string VideoUrl { get; }

        RoutineFormat? Format { get; }

        string ContentType { get; }

        string TrackingScreenName { get; }
    }
}
