/*
 * Landing view that drives a gear animation and top-bar colours from a progress value and keeps a
 * copy of the categories strip pinned under the header. Once the view is loaded, AnimationSync is
 * hooked to the grandparent's AnimationSync event and to FeaturedPerksChange, and the sticky strip
 * is refitted when the gear animation completes. Scrolling switches visibility between the inline
 * categories view and StickyCategoriesView, and moves the sticky copy so it stays in place.
 */
using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class PerksDefaultView : ContentView
{
    public PerksDefaultView()
    {
        InitializeComponent();
        // Subscriptions wait for Loaded because Init returns early unless Parent.Parent is an
        // IAnimationStateInfo.
        Loaded += delegate { Init(); };
    }

    protected override void OnParentSet()
	{
		base.OnParentSet();
	}

	private void Init()
	{
		if (!(this.Parent?.Parent is IAnimationStateInfo parentObj))
			return;

		// Removing each handler before adding it keeps a repeated Loaded from attaching handlers
		// twice.
		parentObj.AnimationSync -= AnimationSync;
		parentObj.AnimationSync += AnimationSync;

		FeaturedPerks.FeaturedPerksChange -= AnimationSync;
		FeaturedPerks.FeaturedPerksChange += AnimationSync;

		AnimatedGear.AnimationCompleted -= FixStickyCategoriesHeight;
		AnimatedGear.AnimationCompleted += FixStickyCategoriesHeight;
	}

    private void AnimationSync(object sender, double value)
    {
        if (AnimatedGear.StartValue > AnimatedGear.EndValue)
        {
            AnimatedGear.ScaleProgres(value);

            if (Application.Current.Windows.Count > 0 && Application.Current.Windows[0].Page is Page targetPage)
            {
                var manager = targetPage as IAnimationStateInfo;
                if (manager != null)
                {
                    manager.TopBarBackgroundContentColor = AnimatedGear.FirstColor.ToColor();
                    // The value becomes the top bar's alpha, so 0 is transparent and 1 is fully
                    // opaque in the gear colour.
                    manager.TopBarBackgroundColor = Color.FromRgba(AnimatedGear.Color.Red, AnimatedGear.Color.Green, AnimatedGear.Color.Blue, value);

                    // The first call that finds a page enables the gear, copies the frame and
                    // header height from that page, refreshes the view, and only then sets the
                    // animation path.
                    if (!AnimatedGear.IsEnabled)
                    {
                        AnimatedGear.IsEnabled = true;
                        AnimatedGear.Frame = manager.AnimationFrame;
                        AnimatedGear.UpperModHeight = manager.AnimationHeaderHeight;

                        AnimatedGear.RefreshViewAsync();
                        AnimatedGear.AnimationXamlPath = "Resources/Animations/PerkGearAnimation.json";
                    }
                }
            }
        }
    }

    private void ScrollView_OnScrolled(object sender, ScrolledEventArgs e)
    {
        UpdateStickyHeader(e);
    }

    private void UpdateStickyHeader(ScrolledEventArgs e)
    {
        if (StickyCategoriesView.TranslationY < 0 && StickyCategoriesView.HeightRequest != PerksWithCategoriesSectionView.CategoriesView.Height)
            StickyCategoriesView.HeightRequest = PerksWithCategoriesSectionView.CategoriesView.Height;

        // Scroll offset at which the inline categories reach the top; for example, 80 + 300 + 20
        // gives 400.
        var stickyTopY = TopBarBackground.Height + FeaturedPerks.Height + PerksWithCategoriesSectionView.CategoriesView.Y;
        if (e.ScrollY >= stickyTopY)
        {
            if (StickyCategoriesView.Opacity == 0)
            {
                FixStickyCategoriesHeight();

                PerksWithCategoriesSectionView.CategoriesView.Opacity = 0;
                StickyCategoriesView.Opacity = 1;
            }

            // Past that point the sticky copy moves down by the overshoot; for example, a ScrollY
            // of 450 gives 50.
            var translation = e.ScrollY - stickyTopY;

            StickyCategoriesView.TranslationY = translation;
            return;
        }

        // Above the threshold, the inline strip is shown again and the sticky copy is reset to
        // zero offset.
        if (StickyCategoriesView.Opacity != 0)
        {
            PerksWithCategoriesSectionView.CategoriesView.Opacity = 1;
            StickyCategoriesView.Opacity = 0;
        }

        StickyCategoriesView.TranslationY = 0;
        return;
    }

	private void ScrollTo(ScrollView scrollView, double scrollX, double scrollY)
	{
		scrollView.ScrollToAsync(scrollX, scrollY, false);
	}

	private void FixStickyCategoriesHeight()
	{
		if(StickyCategoriesView.TranslationY < 0)
			StickyCategoriesView.HeightRequest = PerksWithCategoriesSectionView.CategoriesView.Height;
	}

}
