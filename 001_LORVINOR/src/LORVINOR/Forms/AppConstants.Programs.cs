namespace LORVINOR.Forms
{
    public static partial class AppConstants
    {
        /// <summary>
        /// Links to the PFX programs are taken; nothing turns them off.
        /// </summary>
        public const bool PFXJoinFlag = true;
    }
}
