namespace LORVINOR.Core
{
    /// <summary>
    /// Values the app compares the backend's answers with.
    /// </summary>
    public static partial class PFConstant
    {
        /// <summary>
        /// A club's status as text.
        /// </summary>
        public static class ClubStatus
        {
            public const string Open = nameof(global::LORVINOR.Models.DTO.PFX.MobileService.ClubStatus.Open);
            public const string Closed = nameof(global::LORVINOR.Models.DTO.PFX.MobileService.ClubStatus.Closed);
            public const string PreOpen = nameof(global::LORVINOR.Models.DTO.PFX.MobileService.ClubStatus.PreOpen);
        }
    }
}
