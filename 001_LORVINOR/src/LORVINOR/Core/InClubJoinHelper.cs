using Microsoft.Maui.Storage;

namespace LORVINOR.Core
{
    /// <summary>
    /// The in-club join's indicators kept on the device: whether they were reset, and whether the member
    /// went through the in-club join.
    /// </summary>
    public interface IInClubJoinHelper
    {
        bool IsIndicatorReset { get; }

        bool IsInClubJoinExecuted { get; }

        /// <summary>
        /// Lets the in-club join and its indicators show again, as if the member had not been through it.
        /// </summary>
        void RestartUIIndicators();
    }

    public class InClubJoinHelper : IInClubJoinHelper
    {
        public bool IsIndicatorReset => Preferences.Default.Get(Consts.INCLUB_INDICATOR_RESET, 0) == 1;

        public bool IsInClubJoinExecuted => Preferences.Default.Get(Consts.INCLUB_JOIN_EXECUTED, false);

        public void RestartUIIndicators()
        {
            Preferences.Default.Set(Consts.INCLUB_JOIN_EXECUTED, false);
            Preferences.Default.Set(Consts.INCLUB_INDICATOR_RESET, 1);
        }
    }

    /// <summary>
    /// Keys of the in-club join's values on the device.
    /// </summary>
    public static class Consts
    {
        public const string INCLUB_INDICATOR_RESET = "inclub_indicator_reset";
        public const string INCLUB_JOIN_EXECUTED = "inclub_join_executed";
    }
}
