using System.Linq.Expressions;
using System.Reflection;

namespace LORVINOR.Forms.ExtensionMethods
{
    /// <summary>
    /// Animations of a view's properties, run together as one.
    /// </summary>
    public class AnimationTask<T>(View view)
    {
        readonly Animation _animation = new();

        /// <summary>
        /// Adds the animation of the view's property from one value to another.
        /// </summary>
        public AnimationTask<T> AddAnimation(Expression<Func<View, double>> property, double from, double to)
        {
            var member = (PropertyInfo)((MemberExpression)property.Body).Member;
            _animation.Add(0, 1, new Animation(value => member.SetValue(view, value), from, to));
            return this;
        }

        /// <summary>
        /// Runs the animations after the delay; true when they were cancelled.
        /// </summary>
        public async Task<bool> RunAsync(uint length, int delay, Easing easing, Action<double, bool> finished)
        {
            await Task.Delay(delay);
            var done = new TaskCompletionSource<bool>();
            _animation.Commit(view, typeof(AnimationTask<T>).Name, 16, length, easing, (value, cancelled) =>
            {
                finished?.Invoke(value, cancelled);
                done.TrySetResult(cancelled);
            });
            return await done.Task;
        }
    }
}
