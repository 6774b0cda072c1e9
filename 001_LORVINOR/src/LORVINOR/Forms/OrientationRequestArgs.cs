/*
 * Carries one requested Orientation value, readable and settable.
 */
namespace LORVINOR.Forms
{
    public class OrientationRequestArgs
    {
        Orientation _orientation;

        public Orientation RequestedOrientation { get => _orientation; set => _orientation = value; }
    }
}
