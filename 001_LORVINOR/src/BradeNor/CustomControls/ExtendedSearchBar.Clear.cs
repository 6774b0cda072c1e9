using LORVINOR.Core.ServiceClasses.Monolith;

namespace BradeNor.CustomControls;

public partial class ExtendedSearchBar
{
    EventAction _clearFunction;

    /// <summary>
    /// What clearing the search does with the clear event; by default it empties the entry.
    /// </summary>
    public EventAction ClearFunction
    {
        get => _clearFunction ??= new EventAction(_ => Entry.Text = string.Empty);
        set => _clearFunction = value;
    }

    private void OnClearTapped(object sender, TappedEventArgs e) => ClearHandler();

    private void OnEntryTextChanged(object sender, TextChangedEventArgs e) => UpdateControls();
}

/// <summary>
/// The placeholder of a search bar, shown while its text is empty.
/// </summary>
public class SearchPlaceholderLabel : Label
{
    public void Generate(string text, string placeholder) => Text = string.IsNullOrEmpty(text) ? placeholder : null;
}
