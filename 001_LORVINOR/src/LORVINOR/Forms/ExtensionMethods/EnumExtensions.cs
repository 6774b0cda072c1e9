/*
 * Declares a private static lookup from DigitalExperience values to brushes.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.ExtensionMethods
{
    public static class EnumExtensions
    {
        private static readonly Dictionary<DigitalExperience, Brush> _dxBackgrounds;
    }
}
