/*
 * Animation helpers for views. FadeExpandIn animates opacity from 0 to 1 and scale from 1.5 to 1
 * together, and returns false at once while an animation named FadeExpandIn is already running on
 * the view. The two frame helpers change only the background alpha, keep its red, green and blue,
 * and commit under one shared animation name.
 */
using LORVINOR.Forms.ExtensionMethods;
using Function = System.Func<double, double>;

namespace LORVINOR.Forms.ExtensionMethods
{
    public static class ViewExtensions
    {
        public static async Task<bool> FadeExpandIn(this View view, uint animationLength = 1000, int duration = 1000, Easing easing = null)
        {
            if (view.AnimationIsRunning("FadeExpandIn"))
                return false;

            var animationTask = new AnimationTask<double>(view)
                                 .AddAnimation(view1 => view1.Opacity, 0.00, 1.00)
                                 .AddAnimation(view1 => view1.Scale, 1.50, 1.00)
                                 .RunAsync(animationLength, duration, easing ?? Easing.Linear, null);

            return await animationTask;
        }

        public static async Task FadeToColor(this Frame view, Color color, int animationLength = 500)
        {
            // On each tick the color is rebuilt from the current RGB with the tick value as alpha,
            // so only the transparency moves toward the target alpha.
            var animaFrame = new Animation(_ =>
            {
                view.BackgroundColor = new Color(view.BackgroundColor.Red, view.BackgroundColor.Green,
                                                 view.BackgroundColor.Blue, (float)_);
            }, view.BackgroundColor.Alpha, color.Alpha, Easing.CubicIn);

            // Commit returns at once, so this method finishes before the animation does; a new
            // commit under the same name on the same view replaces one still running.
            animaFrame.Commit(view, "ExpandWhiteChange", 1, (uint)animationLength, null, null);
        }

        public static async Task FadeFromColor(this Frame view, Color fromColor, Color toColor, bool rotationY = false, bool isTick = false, int animationLength = 500)
        {
            // The alpha starts from fromColor's alpha, but the RGB stays the frame's current one;
            // toColor contributes only its alpha.
            var animaFrame = new Animation(_ =>
            {
                view.BackgroundColor = new Color(view.BackgroundColor.Red, view.BackgroundColor.Green,
                                                 view.BackgroundColor.Blue, (float)_);
            }, fromColor.Alpha, toColor.Alpha, Easing.CubicIn);

            animaFrame.Commit(view, "ExpandWhiteChange", 1, (uint)animationLength, null, null);
        }
    }
}
