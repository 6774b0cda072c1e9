/*
 * Activity kinds in the activity history, each except Strength tagged through EnumHelper's
 * ImageName with the path of its SVG icon.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.DX.ActivityHistory
{
    public enum DXActivityType
    {
        [EnumHelper(ImageName = "Svg/ic_dx_app_dumbbell_digital.svg")]
        Digital,

        [EnumHelper(ImageName = "Svg/no_activity_icon.svg")]
        Sport,

        [EnumHelper(ImageName = "Svg/ic_dx_apple_health.svg")]
        AppleHealth,

        [EnumHelper(ImageName = "Svg/ic_dx_pin_check.svg")]
        Checkin,

        /// <summary>
        /// Carries no icon attribute.
        /// </summary>
        Strength
    }
}
