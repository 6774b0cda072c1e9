namespace BradeNor.Resources {
    internal partial class Strings {
        internal static string NewUpdateTitle {
            get {
                return ResourceManager.GetString("NewUpdateTitle", resourceCulture);
            }
        }
        internal static string NewUpdateAccept {
            get {
                return ResourceManager.GetString("NewUpdateAccept", resourceCulture);
            }
        }
        internal static string UpgradeCompletedMessage {
            get {
                return ResourceManager.GetString("UpgradeCompletedMessage", resourceCulture);
            }
        }
        internal static string UnsupportedSoftwareMessage {
            get {
                return ResourceManager.GetString("UnsupportedSoftwareMessage", resourceCulture);
            }
        }
    }
}
