/*
 * Allowed orientations: portrait only, or all but upside down.
 */
namespace LORVINOR.Forms
{
    public enum Orientation
    {
        Portrait,
        AllButUpsideDown,
    }
}
