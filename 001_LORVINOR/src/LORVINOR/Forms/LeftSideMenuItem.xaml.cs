/*
 * Expandable side-menu entry. One command and one parameter are copied to the arrow, tap, image
 * and title bindables. Tapping toggles the submenu's visibility and animates the submenu row's
 * height between 0 and the stored inner height, which is also applied when the handler attaches.
 * When items are added, the up or down arrow command matching the current visibility is executed.
 * The down-arrow command's CanExecuteChanged re-runs the height animation.
 */
using System.Collections.Specialized;
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class LeftSideMenuItem
{
    double _innerViewHeight;

    public LeftSideMenuItem()
    {
        InitializeComponent();

        MenuItems.CollectionChanged += MenuItemsCollectionChanged;
    }

    public ICommand ExpandCommand
    {
        set
        {
            ArrowDownCommand = value;
            ArrowUpCommand = value;
            TapCommand = value;
            ArrowImageTapped = value;
            TitleTapped = value;
        }
    }

    public object ExpandCommandParameter
    {
        set
        {
            ArrowDownCommandParameter = value;
            ArrowUpCommandParameter = value;
            TapCommandParameter = value;
            ArrowImageTappedCommandParameter = value;
            TitleTappedCommandParameter = value;
        }
    }

    public View HeaderView
    {
        set
        {
            // If a child exists at index 1, it is removed; the new view is then appended at the
            // end of the children.
            if (View.Children.Count >= 2 && View.Children[1] is IView existingView)
            {
                View.Children.Remove(existingView);
            }
            View.Children.Add(value);
        }
    }

    public View InnerView
    {
        set => SubMenuRow.Content = value;
    }

    public double InnerViewHeight
    {
        set => _innerViewHeight = value;
    }

    public ImageSource ArrowUp
    {
        set => UpImage = value;
    }

    public ImageSource ArrowDown
    {
        set => DownImage = value;
    }

    void MenuItemTapped(object? sender, EventArgs e)
    {
        MenuItems.IsVisible = !MenuItems.IsVisible;
        CommitAnimation();
    }

    void CommitAnimation(uint animationTime = 0)
    {
        // Interpolates from the row's current rendered height to the target. For example, with
        // current 0 and target 120, td 0.5 gives a HeightRequest of 60. Every call here uses the
        // default length of 0.
        var heightValue = MenuItems.IsVisible ? _innerViewHeight : 0;
        var currentHeight = SubMenuRow.Height;
        new Animation(td =>
        {
            SubMenuRow.HeightRequest = heightValue * td + (1 - td) * currentHeight;
        }).Commit(this, "menuiaminer", 16, animationTime, easing: Easing.SinIn);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Binds the inner container's visibility, by name, to the IsVisible property of the new
        // binding context.
        View.SetBinding(IsVisibleProperty, nameof(MenuItemBase.IsVisible));

        ((ICommand)ArrowDownCommand!).CanExecuteChanged += (_, _) => CommitAnimation();
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();

        var height = MenuItems.IsVisible ? _innerViewHeight : 0;
        SubMenuRow.HeightRequest = height;
    }

    void MenuItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                var visibility = MenuItems.IsVisible;
                // The up arrow is used when the submenu is visible and the down arrow when it is
                // hidden.
                var arrowCommand = visibility ? ArrowUpCommand : ArrowDownCommand;
                var arrowCommandParameter = visibility
                    ? ArrowUpCommandParameter
                    : ArrowDownCommandParameter;
                if (arrowCommand is not null && arrowCommand.CanExecute(arrowCommandParameter))
                {
                    arrowCommand.Execute(arrowCommandParameter);
                }
                break;
        }
    }
}
