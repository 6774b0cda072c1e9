using System.Reflection;

namespace BradeNor.CustomControls;

/// <summary>
/// The app's colors by their design names.
/// </summary>
public static class ColorsProvider
{
    public static Color CalistoGray600 { get; } = Color.FromArgb("#5C5F66");

    /// <summary>
    /// The color as the platform's views take it; on this host MAUI's own color.
    /// </summary>
    public static Color ToPlatformColor(this Color color) => color;
}

public static class FormattedTextExtensions
{
    /// <summary>
    /// Adds a span with the text and its bindable properties set by name; answers the span. MAUI's spans
    /// take no style classes, so the classes go no further.
    /// </summary>
    public static object CreateSpan(this FormattedString formattedString, string text, IDictionary<string, object> properties, ISet<string> styleClasses)
    {
        var span = new Span { Text = text };
        foreach (var (name, value) in properties)
            if (typeof(Span).GetField(name + "Property", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) is BindableProperty property)
                span.SetValue(property, value);
        formattedString.Spans.Add(span);
        return span;
    }
}
