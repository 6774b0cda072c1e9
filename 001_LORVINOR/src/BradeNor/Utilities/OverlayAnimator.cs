namespace BradeNor.Utilities
{
    /// <summary>
    /// Brings an overlay in over a view: the view takes the size given while the overlay fades in.
    /// </summary>
    public class OverlayAnimator
    {
        public View Overlay { get; set; }

        public View Target { get; set; }

        /// <summary>
        /// The size the target takes.
        /// </summary>
        public Size TargetSize { get; set; }

        /// <summary>
        /// Animates the target's height to TargetSize's and the overlay's opacity from 0 to 1 together;
        /// true once both finished, false when the animation was cancelled.
        /// </summary>
        public Task<bool> AnimateToSizeWithFading(View overlay, View target, uint length = 250)
        {
            var finished = new TaskCompletionSource<bool>();
            var animation = new Animation
            {
                { 0, 1, new Animation(v => target.HeightRequest = v, Math.Max(target.Height, 0), TargetSize.Height) },
                { 0, 1, new Animation(v => overlay.Opacity = v, 0, 1) }
            };
            animation.Commit(target, nameof(AnimateToSizeWithFading), length: length, finished: (_, cancelled) => finished.TrySetResult(!cancelled));
            return finished.Task;
        }
    }
}
