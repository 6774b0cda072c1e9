using LORVINOR.Forms;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The texts configured for one screen, by key.
    /// </summary>
    public class ScreensStringsMapping
    {
        public ScreenToApply Screen { get; set; }

        public Dictionary<string, string> Strings { get; set; } = [];
    }
}
