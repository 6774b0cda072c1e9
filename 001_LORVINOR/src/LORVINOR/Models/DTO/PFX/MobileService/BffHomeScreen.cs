namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The member's home screen as the backend lays it out: what the member's plan includes, their
    /// club, their benefits and tutorials, and where call-to-action cards go.
    /// </summary>
    public class BffHomeScreen
    {
        public HomeFeatures Features { get; set; } = new();

        public HomeClub Club { get; set; }

        public HomeBenefits Benefits { get; set; } = new();

        public List<HomeTutorial> Tutorials { get; set; } = [];

        public HomeVirtualTour VirtualTour { get; set; }

        public int UnreadMessages { get; set; }

        public ReferralProgram ReferralProgram { get; set; }

        /// <summary>
        /// Screen positions of the call-to-action cards by type (2: card, 3: hero card).
        /// </summary>
        public Dictionary<int, int> CtaPositions { get; set; } = new();

        public bool IsCTAType2Available(out int positionOnScreen) => CtaPositions.TryGetValue(2, out positionOnScreen);

        public bool IsCTAType3Available(out int positionOnScreen) => CtaPositions.TryGetValue(3, out positionOnScreen);
    }

    public class HomeFeatures
    {
        public bool Workouts { get; set; }

        public bool Tutorials { get; set; }

        public bool VirtualTour { get; set; }

        /// <summary>
        /// Names of what the member's plan includes (guest passes, classes, haircuts, …).
        /// </summary>
        public List<string> Included { get; set; } = [];
    }

    public class HomeClub
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int? Occupancy { get; set; }

        /// <summary>
        /// 1 low, 2 medium, 3 high.
        /// </summary>
        public int OccupancyColor { get; set; }

        public bool CheckedIn { get; set; }
    }

    public class HomeBenefits
    {
        public int NewPerks { get; set; }

        public int GuestPasses { get; set; }
    }

    /// <summary>
    /// The card the backend picks for the member's just-for-you section, and the link it opens.
    /// </summary>
    public class HomeJustForYouCard
    {
        public string Title { get; set; }

        public string Deeplink { get; set; }
    }

    public class HomeTutorial
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class HomeVirtualTour
    {
        public string Image { get; set; }

        public string Url { get; set; }
    }

    /// <summary>
    /// A call-to-action card for the member or a visitor: where it shows, its texts and where it leads.
    /// </summary>
    public class HomeCta
    {
        public string Id { get; set; }

        public int Position { get; set; }

        public bool Hero { get; set; }

        public string Title { get; set; }

        public string ActionText { get; set; }

        public string Deeplink { get; set; }

        public string Image { get; set; }
    }
}
