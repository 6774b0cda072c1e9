/*
 * Accessibility helpers decide whether a view is exposed to screen readers and what it announces,
 * and a second class holds the brand colours as shared read-only values.
 */
namespace BradeNor
{
    /// <summary>
    /// How views present themselves to the device's accessibility services.
    /// </summary>
    public static class A11YHelper
    {
        /// <summary>
        /// Only ever adds a view to the accessible tree: a view already in it stays there even when
        /// isButton is false, and a null reading counts as not in the tree.
        /// </summary>
        public static void SetupA11YButton(VisualElement view, bool isButton) =>
            AutomationProperties.SetIsInAccessibleTree(view, isButton || AutomationProperties.GetIsInAccessibleTree(view) == true);

        public static void SetupA11YProperties(VisualElement view, bool isInAccessibleTree, string description, string hint, string heading, bool isSelected)
        {
            AutomationProperties.SetIsInAccessibleTree(view, isInAccessibleTree);
            // A selected view announces its description with ", selected" added, so "Home" becomes
            // "Home, selected".
            SemanticProperties.SetDescription(view, isSelected ? $"{description}, selected" : description);
            SemanticProperties.SetHint(view, hint);
        }
    }

    /// <summary>
    /// The brand's colours.
    /// </summary>
    public static class ColorsMAUI
    {
        public static Color BrandPrimary { get; } = Color.FromArgb("#6C2C91");

        public static Color BrandSecondary { get; } = Color.FromArgb("#8A8A8A");
    }
}
