using MPowerKit.Lottie;

namespace LORVINOR.UI
{
    public static class DXConstants
    {
        public const double MinExplorePFItemWidthOrHeight = 320;
    }

    public static class Maui400Helpers
    {
        /// <summary>
        /// What a size loses when it is snapped to whole pixels.
        /// </summary>
        public const double PixelSnapFactor = 1;
    }

    /// <summary>
    /// A Lottie view that loads the animation of the app's theme and plays it a given number of times.
    /// </summary>
    public class ThemedLottieView : LottieView
    {
        public bool IsPlaying { get; private set; }

        public int AnimationPlayCounter { get; set; }

        public Task LoadFromAppThemeAsync(string name, bool play)
        {
            var theme = Application.Current?.RequestedTheme == AppTheme.Dark ? "dark" : "light";
            Source = $"{name}.{theme}.json";
            IsPlaying = play;
            return Task.CompletedTask;
        }

        public void Play(int loop)
        {
            RepeatCount = loop;
            IsPlaying = true;
        }

        public void AbortAnimation() => IsPlaying = false;
    }
}

namespace LORVINOR.Forms.DX.ExplorePF
{
    /// <summary>
    /// The app's Lottie animations, one file per theme (name.light.json, name.dark.json).
    /// </summary>
    public static class Animation
    {
        public const string PopUpOvalSpaghetti = "pop_up_oval_spaghetti";
        public const string PopUpOvalSpaghettiFinger = "pop_up_oval_spaghetti_finger";
    }
}
