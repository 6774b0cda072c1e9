/*
 * Where an icon sits: left (0), right (1) or top (2).
 */
namespace LORVINOR.Forms
{
    public enum IconPosition
    {
        Left = 0,

        Right = 1,

        Top = 2,
    }
}
