using MonkeyCache;

namespace LORVINOR.Forms
{
    public partial interface IPerksService
    {
    }

    /// <summary>
    /// The app's one perks service, and the perks it keeps in the cache between starts.
    /// </summary>
    public partial class PerksService : IPerksService
    {
        public static PerksService Instance { get; } = new();

        private PerksService()
        {
        }

        /// <summary>
        /// Forgets the perks kept in the cache, so they are loaded again the next time they show.
        /// </summary>
        public void ClearData() => Barrel.Current.Empty(nameof(PerksService));
    }
}
