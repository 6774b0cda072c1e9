/*
 * Adds each behaviour in the sequence to the element's Behaviors, in order.
 */
namespace BradeNor.Extensions
{
    public static class VisualElementExtensions
    {
        public static void AddBehaviors(this VisualElement element, IEnumerable<Behavior> behaviors)
        {
            foreach (var behavior in behaviors)
                element.Behaviors.Add(behavior);
        }
    }
}
