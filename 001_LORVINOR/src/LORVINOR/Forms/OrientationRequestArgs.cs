namespace LORVINOR.Forms
{
    public class OrientationRequestArgs
    {
        Orientation _orientation;

        /// <summary>
        /// Write-only; the stored value is never read in the code shown here.
        /// </summary>
        public Orientation RequestedOrientation { set => _orientation = value; }
    }
}
