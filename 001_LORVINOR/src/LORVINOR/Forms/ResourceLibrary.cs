namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's shared styles and pictures, from the application's resources.
    /// </summary>
    public static class ResourceLibrary
    {
        public static Style MenuButtonAccentType1 => Find<Style>(nameof(MenuButtonAccentType1));

        public static Style MenuButtonAccentType2 => Find<Style>(nameof(MenuButtonAccentType2));

        /// <summary>
        /// What the keytag shows while the member has no keytag.
        /// </summary>
        public static ImageSource NoKeytag { get; } = ImageSource.FromFile("no_keytag.png");

        /// <summary>
        /// A label as the style of that name draws it (its font, size and colour), to read those from.
        /// </summary>
        public static Label FromStyle(string key) => new() { Style = Find<Style>(key) };

        static T Find<T>(string key) where T : class =>
            Application.Current?.Resources.TryGetValue(key, out var value) == true ? value as T : null;
    }

    public static class DeviceHelper
    {
        /// <summary>
        /// A font size for this device, from the size a style gives; a phone takes it as it is.
        /// </summary>
        public static nfloat DeviceFontSize(double size) => (nfloat)(DeviceInfo.Idiom == DeviceIdiom.Tablet ? size * 1.5 : size);

        /// <summary>
        /// The device the app runs on: its system.
        /// </summary>
        public static DeviceSystem Current => new(DeviceInfo.Platform == DevicePlatform.iOS ? AppMoments.iOS : AppMoments.Android);
    }

    public record DeviceSystem(AppMoments OS);

    /// <summary>
    /// The systems the app runs on.
    /// </summary>
    public enum AppMoments
    {
        iOS,
        Android
    }
}
