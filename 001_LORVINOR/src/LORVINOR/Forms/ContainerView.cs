namespace LORVINOR.Forms
{
    /// <summary>
    /// A view whose subviews are let go of when its page is cleaned up.
    /// </summary>
    public class ContainerView : ContentView
    {
        /// <summary>
        /// Clears the binding context of every view it holds, so they no longer hold their data.
        /// </summary>
        public void CleanupSubviews()
        {
            foreach (var element in this.GetVisualTreeDescendants().OfType<Element>().Where(element => element != this))
                element.BindingContext = null;
        }
    }
}
