using BradeNor.Resources;

namespace LORVINOR.Forms.DX.ActivityHistory
{
    public partial class DXActivityGroup
    {
        /// <summary>
        /// The button at the group's end that shows or hides its rows.
        /// </summary>
        public DXLoadMoreButton Button { get; set; }

        /// <summary>
        /// The day of the group's last row.
        /// </summary>
        public DateTime LastMonth { get; set; }
    }

    /// <summary>
    /// The show/hide button row of a history group.
    /// </summary>
    public class DXLoadMoreButton : DXMyJourneyHistoryItemBase
    {
        public DXLoadMoreButton() : base(DateTime.MinValue)
        {
        }

        public LoadingButtonViewModel Button { get; set; }
        public ListViewState State { get; set; }
        public bool HasCircleBorder { get; set; } = true;
    }

    /// <summary>
    /// The header a member's first month starts with.
    /// </summary>
    public class FirstMonthBalanceHeader : DXMyJourneyHistoryItemBase
    {
        public FirstMonthBalanceHeader() : base(DateTime.MinValue)
        {
        }

        public string Header { get; set; }
    }

    /// <summary>
    /// A row of the history: its record's icon, name and description.
    /// </summary>
    public class DXMyJourneyHistoryItem : DXMyJourneyHistoryItemBase
    {
        public DXMyJourneyHistoryItem() : base(DateTime.MinValue)
        {
        }

        public new string Title { get => base.Title; set => base.Title = value; }
        public ImageSource ImageSource { get; set; }
        public string Description { get; set; }
        public BffBaseHistory Item { get; set; }
    }

    /// <summary>
    /// The texts of the activity history.
    /// </summary>
    public static class Translations
    {
        public static class Common
        {
            public static string Show => Strings.ShowMore;
            public static string Hide => Strings.ShowLess;
        }

        public static class ActivityHistory
        {
            public static string FIRST_MONTH_MEMBER => Strings.ActivityHistory_FirstMonthMember;
        }
    }
}

namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// A button that shows its text and icon, and a spinner while it works.
    /// </summary>
    public class LoadingButtonViewModel : NotifyPropertyChanged
    {
        public string Text { get; set; }
        public ImageSource IconImageSource { get; set; }
        public string Icon { get; set; }
    }

    /// <summary>
    /// The icon font's glyphs the history's buttons use.
    /// </summary>
    public static class MFIconFont
    {
        public static string ChevronUp => BradeNor.Resources.Icons.DXSmallArrowUp;
    }
}
