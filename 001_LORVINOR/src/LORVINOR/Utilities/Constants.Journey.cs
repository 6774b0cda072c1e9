namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
        /// <summary>
        /// The id of the device's health store among the fitness trackers.
        /// </summary>
        public const string AppleHealth = nameof(AppleHealth);

        /// <summary>
        /// Kept once the member went from the journey to the system settings to let the app read their health data.
        /// </summary>
        public const string WearablesNavigatedFromEDLKey = nameof(WearablesNavigatedFromEDLKey);
    }
}
