/*
 * Models a collapsible menu section holding a title, an icon string, an arrow image and a list of
 * child items in MenuItems. Setting IsExpanded stores the new state, refreshes the arrow through
 * ExpandCollapseMenuSection and raises ExpandEventHandler. A collapse then turns Animation back
 * on. Update changes one child's badge count, turns Animation off and drives the section through a
 * collapse and expand so listeners see it open.
 */
using LORVINOR.Core.Constants;
using LORVINOR.Forms.DX;

namespace LORVINOR.Forms;

public partial class GroupedMenuItemViewModel : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
{
    private string category;
    private MenuGroupType groupType;
    private string imageSource;
    private ImageSource _arrowImage;
    private bool isImageSourceAnimationEnabled;
    bool _isExpanded;

    public event EventHandler ExpandEventHandler;

    public GroupedMenuItemViewModel(string title, MenuGroupType groupType, string image)
    {
        Category = title;
        GroupType = groupType;
        var arrowImageSource = Images.ArrowDown.ToImageSource();
        // A null or empty image falls back to the MenuExpand icon; Image converts this string on
        // every read.
        imageSource = string.IsNullOrEmpty(image) ? Images.MenuExpand : image;
        ArrowImage = arrowImageSource;
    }

    public ImageSource Image => imageSource.ToImageSource();

    public string Category
    {
        set => category = value;
    }

    public MenuGroupType GroupType
    {
        get => groupType;
        set => groupType = value;
    }

    public ImageSource ArrowImage
    {
        get => _arrowImage;
        set => SetPropertyChanged(ref _arrowImage, value);
    }

    /// <summary>
    /// Returns whatever the write-only Category setter last stored.
    /// </summary>
    public string Title => category;

    public bool Animation
    {
        get => isImageSourceAnimationEnabled;
        private set => SetPropertyChanged(ref isImageSourceAnimationEnabled, value);
    }

    public bool IsExpanded
    {
        get => _isExpanded;

        set
        {
            // The field is stored first so ExpandCollapseMenuSection reads the new state; it is
            // passed Animation as it stood before this set.
            SetPropertyChanged(ref _isExpanded, value);
            ExpandCollapseMenuSection(Animation);
            if (value == false)
                Animation = true;
        }
    }

    /// <summary>
    /// Adds up the child counts; zero when there are no children.
    /// </summary>
    public int NotificationsAmount => MenuItems.Sum(z => z.NotificationsAmount);

    public void Add(string text, MenuItemViewModel.LinkAction action, int notificationsAmount,
        bool externalLinkIconVisible = false)
    {
        MenuItems.Add(new MenuItemViewModel(text, action, notificationsAmount, externalLinkIconVisible));
    }

    public void Update(MenuItemViewModel.LinkAction action, int notificationsAmount)
    {
        // Only the first child whose OpenPage equals action is touched; with no match nothing
        // changes.
        var menuItem = MenuItems.FirstOrDefault(r => r.OpenPage == action);
        if (menuItem != null)
        {
            menuItem.NotificationsAmount = notificationsAmount;
            Animation = false;

            // Trace: if already expanded, the false set shows the down arrow and re-enables
            // Animation, then the true set shows the up arrow; if collapsed, only the true set
            // runs and Animation stays false. The explicit notification follows in both cases.
            if (IsExpanded)
                IsExpanded = false;
            IsExpanded = true;
            OnPropertyChanged(nameof(IsExpanded));
        }
    }

    public void ExpandCollapseMenuSection(bool animation = true)
    {
        if (!IsExpanded)
        {
            ArrowImage = Images.ArrowDown.ToImageSource();
        }
        else
        {
            // Restores the default icon if imageSource was cleared, so Image has a value while the
            // section is open.
            if (imageSource == null)
                imageSource = Images.MenuExpand;
            ArrowImage = Images.ArrowUp.ToImageSource();
        }

        // Listeners are notified on every call with null event arguments, whether the section
        // opened or closed.
        ExpandEventHandler?.Invoke(this, null);
    }
}
