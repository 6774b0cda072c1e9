/*
 * Generic lazy-view subclass for any TView with a parameterless constructor; it adds no members.
 */
namespace BradeNor.CustomControls
{
    public class VisibilityLazyView<TView>: BaseVisibilityLazyView where TView : View, new()
    {
        public VisibilityLazyView()
        {

        }
    }
}
