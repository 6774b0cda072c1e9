using System.Runtime.CompilerServices;

namespace BradeNor
{
    /// <summary>
    /// The views that listen for the window's safe-area insets, and what each does with them.
    /// </summary>
    public static class SafeAreaInsets
    {
        static readonly ConditionalWeakTable<View, List<Action<Thickness>>> s_listeners = new();

        public static Task AddSafeAreaInsetsListenerAsync(this View view, Action<Thickness> listener)
        {
            lock (s_listeners)
                s_listeners.GetOrCreateValue(view).Add(listener);
            return Task.CompletedTask;
        }

        public static Task RemoveSafeAreaInsetsListenerAsync(this View view, Action<Thickness> listener)
        {
            lock (s_listeners)
                if (s_listeners.TryGetValue(view, out var listeners))
                    listeners.Remove(listener);
            return Task.CompletedTask;
        }
    }
}
