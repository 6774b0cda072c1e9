/*
 * Syncs three troubleshooting flags and a grid item size between NSUserDefaults and static
 * properties, and records the running app version there. ApplyPreferences is the entry point. It
 * reads the stored values into the default fields and into the read-only properties, writes the
 * properties back and flushes with Synchronize, then stores the version. Read the properties only
 * after ApplyPreferences, since until then they hold their type defaults.
 */
using Foundation;
using Microsoft.Maui.ApplicationModel;

namespace BradeNor.Platforms.iOS.Services
{
    public static class SettingsBundleService
    {
        private static bool _defaultNeedResetKeychain;
        private static bool _defaultNeedEnableRainbows;
        private static bool _defaultNeedEnableRainbowsGrid;
        private static string _defaultRainbowGridItemSize;

        private const string NeedResetKeychainKey = "trbl_reset_keychain";
        private const string NeedEnableRainbowsKey = "trbl_enable_rainbows";
        private const string NeedEnableRainbowsGridKey = "trbl_enable_rainbows_grid";
        private const string RainbowGridItemSizeKey = "trbl_rainbow_grid_item_size";
        private const string AppVersionKey = "abt_app_version";

        /// <summary>
        /// One instance, shared by every read and write in the class.
        /// </summary>
        private static readonly NSUserDefaults _userDefaults = new NSUserDefaults();

        public static void ApplyPreferences()
        {
            LoadDefaultValues();
            LoadEditedValues();
            SavePreferences();
            SetAppVersion();
        }

        /// <summary>
        /// BoolForKey yields false and StringForKey null for a key never set, so on a fresh install
        /// the flags read false and the size reads null.
        /// </summary>
        private static void LoadDefaultValues()
        {
            _defaultNeedResetKeychain = _userDefaults.BoolForKey(NeedResetKeychainKey);
            _defaultNeedEnableRainbows = _userDefaults.BoolForKey(NeedEnableRainbowsKey);
            _defaultNeedEnableRainbowsGrid = _userDefaults.BoolForKey(NeedEnableRainbowsGridKey);
            _defaultRainbowGridItemSize = _userDefaults.StringForKey(RainbowGridItemSizeKey);
        }

        /// <summary>
        /// Reads the same keys as LoadDefaultValues, but into the public properties that the rest
        /// of the app reads.
        /// </summary>
        private static void LoadEditedValues()
        {
            NeedResetKeychain = _userDefaults.BoolForKey(NeedResetKeychainKey);
            NeedEnableRainbows = _userDefaults.BoolForKey(NeedEnableRainbowsKey);
            NeedEnableRainbowsGrid = _userDefaults.BoolForKey(NeedEnableRainbowsGridKey);
            RainbowGridItemSize = _userDefaults.StringForKey(RainbowGridItemSizeKey);
        }

        private static void SavePreferences()
        {
            // SetBool and SetString take the value first and the key second.
            _userDefaults.SetBool(NeedResetKeychain, NeedResetKeychainKey);
            _userDefaults.SetBool(NeedEnableRainbows, NeedEnableRainbowsKey);
            _userDefaults.SetBool(NeedEnableRainbowsGrid, NeedEnableRainbowsGridKey);
            _userDefaults.SetString(RainbowGridItemSize, RainbowGridItemSizeKey);
            _userDefaults.Synchronize();
        }

        private static void SetAppVersion()
        {
            // Stores the version reported by MAUI's VersionTracking under AppVersionKey on every
            // ApplyPreferences call.
            _userDefaults.SetString(VersionTracking.CurrentVersion, AppVersionKey);
        }

        public static bool NeedResetKeychain { private set; get; }
        public static bool NeedEnableRainbows { private set; get; }
        public static bool NeedEnableRainbowsGrid { private set; get; }
        public static string RainbowGridItemSize { private set; get; }
    }
}
