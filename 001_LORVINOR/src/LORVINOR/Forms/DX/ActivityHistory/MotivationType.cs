/*
 * Motivation messages for an activity month, each naming its text's string resource through
 * EnumHelper.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.DX.ActivityHistory
{
    public enum MotivationType
    {
        [EnumHelper(StringResourceId = "EmptyMonthMessageText")]
        EmptyMonth,

        [EnumHelper(StringResourceId = "GoodStartMonthMessageText")]
        GoodStart
    }
}
