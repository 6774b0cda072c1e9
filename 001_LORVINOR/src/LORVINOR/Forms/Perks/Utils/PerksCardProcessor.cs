using Microsoft.Maui.Controls.Shapes;
using PanCardView;
using PanCardView.Processors;

namespace LORVINOR.Forms.Perks.Utils
{
    /// <summary>
    /// Cover flow processor that reports every horizontal translation, letting listeners follow the
    /// carousel position while a card is panned.
    /// </summary>
    public class PerksCardProcessor : CoverFlowProcessor
    {
        //Event
        public event EventHandler<double> PerksCardProcessorChange;

        /// <summary>
        /// This function is called when we need update view position
        /// </summary>
        protected override void SetTranslationX(View view, double value, CardsView cardsView, bool isFront, bool? isVisible = null, bool isClean = false)
        {
            // Raised before the base call, so subscribers see the offset the view is about to
            // take.
            PerksCardProcessorChange?.Invoke(this, value);
            base.SetTranslationX(view, value, cardsView, isFront, isVisible, isClean);
        }
    }
}
