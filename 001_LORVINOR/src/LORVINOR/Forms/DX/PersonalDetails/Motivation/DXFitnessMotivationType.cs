/*
 * Fitness motivations a member can pick, each tagged through EnumHelper with the string resource
 * of its label and the path of its SVG icon.
 */
using LORVINOR.Core.Extensions;
namespace LORVINOR.Forms.DX.PersonalDetails.Motivation
{
    public enum DXFitnessMotivationType
    {
        /// <summary>
        /// Values are set explicitly from 1 to 6, so default(DXFitnessMotivationType), which is 0,
        /// matches no named member.
        /// </summary>
        [EnumHelper(StringResourceId = "MotivationItemGetStronger", 
            ImageName = "Svg/ic_dx_target_get_stronger.svg")]
        GET_STRONGER = 1,
        [EnumHelper(StringResourceId = "MotivationItemBeHealthier", 
            ImageName = "Svg/ic_dx_heart_healthy.svg")]
        BE_HEALTHIER = 2,
        [EnumHelper(StringResourceId = "MotivationItemStayActive", 
            ImageName = "Svg/ic_dx_user_move.svg")]
        STAY_ACTIVE = 3,
        [EnumHelper(StringResourceId = "MotivationItemPhysicalShape", 
            ImageName = "Svg/ic_dx_heart_fit.svg")]
        PHYSICAL_SHAPE = 4,
        [EnumHelper(StringResourceId = "MotivationItemLifeQuality", 
            ImageName = "Svg/ic_dx_user_life_quality.svg")]
        LIFE_QUALITY = 5,
        [EnumHelper(StringResourceId = "MotivationItemLessStress", 
            ImageName = "Svg/ic_dx_smile_stress.svg")]
        LESS_STRESS = 6,
    }
}
