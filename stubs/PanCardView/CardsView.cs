// Stand-in for PanCardView: a view that shows one card of its items at a time (built on MAUI's
// CarouselView), the processor that places the cards while they are panned, and the
// item-appeared event args.
namespace PanCardView
{
    public class CardsView : CarouselView
    {
        /// <summary>The width of each card: the cards beside the current one show in the rest.</summary>
        public double ItemWidth
        {
            get => Width - PeekAreaInsets.Left - PeekAreaInsets.Right;
            set => PeekAreaInsets = new Thickness(Math.Max(0, (Width - value) / 2), 0);
        }
    }
}

namespace PanCardView.Processors
{
    public class CoverFlowProcessor
    {
        /// <summary>Moves a card sideways; a card that is cleaned up goes back to its place.</summary>
        protected virtual void SetTranslationX(View view, double value, CardsView cardsView, bool isFront, bool? isVisible = null, bool isClean = false)
        {
            if (view is null)
                return;
            view.TranslationX = isClean ? 0 : value;
            if (isVisible.HasValue)
                view.IsVisible = isVisible.Value;
        }
    }
}

namespace PanCardView.EventArgs
{
    public class ItemAppearedEventArgs : System.EventArgs
    {
    }
}
