/*
 * Tells through HasCamera whether the device has a camera.
 */
namespace BradeNor
{
    public interface ICameraAvailability
    {
        bool HasCamera { get; }
    }
}
