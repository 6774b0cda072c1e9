using BradeNor.CustomControls;

namespace BradeNor.Resources;

/// <summary>
/// Styles the app's controls take from code.
/// </summary>
public static class Styles
{
    /// <summary>
    /// A text button of a toolbar: its text at the toolbar's size, without a border.
    /// </summary>
    public static Style ToolbarButtonStyle { get; } = new(typeof(BaseButton))
    {
        Setters =
        {
            new Setter { Property = BaseButton.FontSizeProperty, Value = 16d },
            new Setter { Property = BaseButton.BorderWidthProperty, Value = 0d },
        },
    };
}
